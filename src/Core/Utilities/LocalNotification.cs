using Notifications;
using UnityEngine;

namespace Core.Utilities
{
    /// <summary>
    /// Schedules, repeats and cancels the device's local notifications by id; the options left out
    /// default to sound, vibrate and lights on, the "app_icon" icon and the Inexact mode.
    /// </summary>
    public class LocalNotification
    {
        public enum NotificationExecuteMode
        {
            Inexact,
        }

        public static void SendNotification(int id, long delayTime, string title, string content, Color32 smallIconColor = default,
            bool sound = true, bool vibrate = true, bool lights = true, string bigIcon = "app_icon", NotificationExecuteMode executeMode = NotificationExecuteMode.Inexact)
        {
            OSNotifications.Schedule(new ScheduledNotification(id, delayTime, 0, title, content, smallIconColor, sound, vibrate, lights, bigIcon, executeMode.ToString()));
        }

        /// <summary>
        /// Fires first after delayTime, then again every timeout.
        /// </summary>
        public static void SendRepeatingNotification(int id, long delayTime, long timeout, string title, string content, Color32 smallIconColor = default,
            bool sound = true, bool vibrate = true, bool lights = true, string bigIcon = "app_icon")
        {
            OSNotifications.Schedule(new ScheduledNotification(id, delayTime, timeout, title, content, smallIconColor, sound, vibrate, lights, bigIcon, NotificationExecuteMode.Inexact.ToString()));
        }

        public static void CancelNotification(int id)
        {
            OSNotifications.Cancel(id);
        }
    }
}
