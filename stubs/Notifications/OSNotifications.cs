// Stand-in for the operating system's local-notification service (none is reachable here) that
// Core.Utilities.LocalNotification hands on to: it keeps every notification scheduled (once, or repeating
// every RepeatInterval) and every id cancelled, in lists tests can read. Nothing is shown.
using System.Collections.Generic;
using UnityEngine;

namespace Notifications
{
    /// <summary>RepeatInterval is 0 for a one-off notification; Delay and RepeatInterval are as the game gave them.</summary>
    public record ScheduledNotification(int Id, long Delay, long RepeatInterval, string Title, string Message,
        Color32 Color, bool Sound, bool Vibrate, bool Lights, string Icon, string ExecuteMode);

    public static class OSNotifications
    {
        /// <summary>Pending notifications in the order scheduled; a new one replaces any pending one with its id.</summary>
        public static readonly List<ScheduledNotification> Scheduled = new List<ScheduledNotification>();
        public static readonly List<int> Cancelled = new List<int>();

        public static void Schedule(ScheduledNotification n)
        {
            Scheduled.RemoveAll(s => s.Id == n.Id);
            Scheduled.Add(n);
        }

        public static void Cancel(int id)
        {
            Scheduled.RemoveAll(s => s.Id == id);
            Cancelled.Add(id);
        }
    }
}
