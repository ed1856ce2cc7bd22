/*
 * Exposes Core.Utilities.LocalNotification to Lua through tolua, so scripts can schedule single
 * and repeating notifications and cancel them by id. The two scheduling callbacks emulate C#
 * optional parameters. They read the Lua argument count, pick one branch, and fill every trailing
 * parameter Lua left out with a fixed default: true for sound, vibrate and lights, "app_icon" for
 * the icon and, for single notifications only, Inexact for the execute mode. Arguments are matched
 * by position alone, so a value in the wrong slot fails that slot's type check. The scheduling and
 * cancel callbacks return nothing to Lua; only the constructor returns a value.
 */
using System;
using LuaInterface;
using UnityEngine;

public class Core_Utilities_LocalNotificationWrap
{
    /// <summary>
    /// The Lua-visible names must match what scripts call. "New" maps to the constructor wrapper
    /// below.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Core.Utilities.LocalNotification), typeof(System.Object), null);
        L.RegFunction("SendNotification", new LuaCSFunction(SendNotification));
        L.RegFunction("SendRepeatingNotification", new LuaCSFunction(SendRepeatingNotification));
        L.RegFunction("CancelNotification", new LuaCSFunction(CancelNotification));
        L.RegFunction("New", new LuaCSFunction(_CreateCore_Utilities_LocalNotification));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets native Lua code call back into this static method in ahead-of-time builds
    /// such as IL2CPP.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCore_Utilities_LocalNotification(IntPtr L)
    {
        try
        {
            // Only New() with zero arguments builds an instance; any argument raises a Lua error.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Core.Utilities.LocalNotification obj = new Core.Utilities.LocalNotification();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Utilities.LocalNotification.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SendNotification(IntPtr L)
    {
        try
        {
            // The branch is chosen by count alone. Four arguments use the overload with an int
            // delay, counts 5 to 10 use the overload with a 64-bit delay and default the missing
            // trailing options, and any other count (for example 3 or 11) falls through to the
            // throw at the end.
            int count = LuaDLL.lua_gettop(L);

            if (count == 4)
            {
                // luaL_checknumber returns a double and the cast truncates toward zero, so an id
                // of 7.9 becomes 7 and -2.5 becomes -2.
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                // In the four-argument form the delay is also a truncated double cast to int. The
                // longer forms read it with tolua_checkint64 as a 64-bit integer instead.
                int delayTime = (int)LuaDLL.luaL_checknumber(L, 2);
                string title = ToLua.CheckString(L, 3);
                string content = ToLua.CheckString(L, 4);
                Core.Utilities.LocalNotification.SendNotification(id, delayTime, title, content);
                return 0;
            }
            else if (count == 5)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                string title = ToLua.CheckString(L, 3);
                string content = ToLua.CheckString(L, 4);
                // StackTraits<Color32>.Check reads slot 5 as a Unity Color32 and raises a Lua
                // error if the value there cannot be read as one.
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 5);
                // With five arguments, sound, vibrate and lights default to true, the icon to
                // "app_icon" and the mode to Inexact.
                Core.Utilities.LocalNotification.SendNotification(id, delayTime, title, content, smallIconColor, true, true, true, "app_icon", Core.Utilities.LocalNotification.NotificationExecuteMode.Inexact);
                return 0;
            }
            else if (count == 6)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                string title = ToLua.CheckString(L, 3);
                string content = ToLua.CheckString(L, 4);
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 5);
                bool sound = LuaDLL.luaL_checkboolean(L, 6);
                // Six arguments: only sound is taken from Lua, and vibrate and lights stay true.
                Core.Utilities.LocalNotification.SendNotification(id, delayTime, title, content, smallIconColor, sound, true, true, "app_icon", Core.Utilities.LocalNotification.NotificationExecuteMode.Inexact);
                return 0;
            }
            else if (count == 7)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                string title = ToLua.CheckString(L, 3);
                string content = ToLua.CheckString(L, 4);
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 5);
                bool sound = LuaDLL.luaL_checkboolean(L, 6);
                bool vibrate = LuaDLL.luaL_checkboolean(L, 7);
                // Example: SendNotification(1, 60, t, c, color, false, false) arrives here and
                // passes sound=false and vibrate=false, while lights stays true and the icon stays
                // "app_icon".
                Core.Utilities.LocalNotification.SendNotification(id, delayTime, title, content, smallIconColor, sound, vibrate, true, "app_icon", Core.Utilities.LocalNotification.NotificationExecuteMode.Inexact);
                return 0;
            }
            else if (count == 8)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                string title = ToLua.CheckString(L, 3);
                string content = ToLua.CheckString(L, 4);
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 5);
                bool sound = LuaDLL.luaL_checkboolean(L, 6);
                bool vibrate = LuaDLL.luaL_checkboolean(L, 7);
                bool lights = LuaDLL.luaL_checkboolean(L, 8);
                // Eight arguments supply all three toggles; only the icon and mode still use their
                // defaults.
                Core.Utilities.LocalNotification.SendNotification(id, delayTime, title, content, smallIconColor, sound, vibrate, lights, "app_icon", Core.Utilities.LocalNotification.NotificationExecuteMode.Inexact);
                return 0;
            }
            else if (count == 9)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                string title = ToLua.CheckString(L, 3);
                string content = ToLua.CheckString(L, 4);
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 5);
                bool sound = LuaDLL.luaL_checkboolean(L, 6);
                bool vibrate = LuaDLL.luaL_checkboolean(L, 7);
                bool lights = LuaDLL.luaL_checkboolean(L, 8);
                // Slot 9 replaces the default "app_icon" icon name with the caller's string.
                string icon = ToLua.CheckString(L, 9);
                Core.Utilities.LocalNotification.SendNotification(id, delayTime, title, content, smallIconColor, sound, vibrate, lights, icon, Core.Utilities.LocalNotification.NotificationExecuteMode.Inexact);
                return 0;
            }
            else if (count == 10)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                string title = ToLua.CheckString(L, 3);
                string content = ToLua.CheckString(L, 4);
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 5);
                bool sound = LuaDLL.luaL_checkboolean(L, 6);
                bool vibrate = LuaDLL.luaL_checkboolean(L, 7);
                bool lights = LuaDLL.luaL_checkboolean(L, 8);
                string icon = ToLua.CheckString(L, 9);
                // CheckObject checks slot 10 against the NotificationExecuteMode type, and the
                // cast unboxes the result into the enum passed to SendNotification.
                Core.Utilities.LocalNotification.NotificationExecuteMode mode = (Core.Utilities.LocalNotification.NotificationExecuteMode)ToLua.CheckObject(L, 10, typeof(Core.Utilities.LocalNotification.NotificationExecuteMode));
                Core.Utilities.LocalNotification.SendNotification(id, delayTime, title, content, smallIconColor, sound, vibrate, lights, icon, mode);
                return 0;
            }
            // Reached only when the count matched no branch above.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.LocalNotification.SendNotification");
        }
        catch(Exception e)
        {
            // Exceptions from the argument checks or from LocalNotification become Lua errors
            // here.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SendRepeatingNotification(IntPtr L)
    {
        try
        {
            // Repeating notifications take delay and timeout before title and content, so every
            // later slot sits one position further on than in SendNotification. Counts 5 to 10 are
            // accepted and anything else throws at the end.
            int count = LuaDLL.lua_gettop(L);

            if (count == 5)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                // In every repeating branch, both delay and timeout are read as 64-bit integers.
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                long timeout = LuaDLL.tolua_checkint64(L, 3);
                string title = ToLua.CheckString(L, 4);
                string content = ToLua.CheckString(L, 5);
                Core.Utilities.LocalNotification.SendRepeatingNotification(id, delayTime, timeout, title, content);
                return 0;
            }
            else if (count == 6)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                long timeout = LuaDLL.tolua_checkint64(L, 3);
                string title = ToLua.CheckString(L, 4);
                string content = ToLua.CheckString(L, 5);
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 6);
                // Six arguments: the colour comes from Lua, sound, vibrate and lights default to
                // true, and the icon to "app_icon". This overload has no execute-mode parameter.
                Core.Utilities.LocalNotification.SendRepeatingNotification(id, delayTime, timeout, title, content, smallIconColor, true, true, true,"app_icon");
                return 0;
            }
            else if (count == 7)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                long timeout = LuaDLL.tolua_checkint64(L, 3);
                string title = ToLua.CheckString(L, 4);
                string content = ToLua.CheckString(L, 5);
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 6);
                bool sound = LuaDLL.luaL_checkboolean(L, 7);
                // Seven arguments add sound from slot 7; vibrate and lights remain true.
                Core.Utilities.LocalNotification.SendRepeatingNotification(id, delayTime, timeout, title, content, smallIconColor, sound, true, true,"app_icon");
                return 0;
            }
            else if (count == 8)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                long timeout = LuaDLL.tolua_checkint64(L, 3);
                string title = ToLua.CheckString(L, 4);
                string content = ToLua.CheckString(L, 5);
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 6);
                bool sound = LuaDLL.luaL_checkboolean(L, 7);
                bool vibrate = LuaDLL.luaL_checkboolean(L, 8);
                // Example: eight arguments pass sound and vibrate from slots 7 and 8, while lights
                // stays true and the icon stays "app_icon".
                Core.Utilities.LocalNotification.SendRepeatingNotification(id, delayTime, timeout, title, content, smallIconColor, sound, vibrate, true,"app_icon");
                return 0;
            }
            else if (count == 9)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                long timeout = LuaDLL.tolua_checkint64(L, 3);
                string title = ToLua.CheckString(L, 4);
                string content = ToLua.CheckString(L, 5);
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 6);
                bool sound = LuaDLL.luaL_checkboolean(L, 7);
                bool vibrate = LuaDLL.luaL_checkboolean(L, 8);
                bool lights = LuaDLL.luaL_checkboolean(L, 9);
                // Nine arguments supply all three toggles, leaving only the icon at its default.
                Core.Utilities.LocalNotification.SendRepeatingNotification(id, delayTime, timeout, title, content, smallIconColor, sound, vibrate, lights,"app_icon");
                return 0;
            }
            else if (count == 10)
            {
                int id = (int)LuaDLL.luaL_checknumber(L, 1);
                long delayTime = LuaDLL.tolua_checkint64(L, 2);
                long timeout = LuaDLL.tolua_checkint64(L, 3);
                string title = ToLua.CheckString(L, 4);
                string content = ToLua.CheckString(L, 5);
                Color32 smallIconColor = StackTraits<Color32>.Check(L, 6);
                bool sound = LuaDLL.luaL_checkboolean(L, 7);
                bool vibrate = LuaDLL.luaL_checkboolean(L, 8);
                bool lights = LuaDLL.luaL_checkboolean(L, 9);
                string icon = ToLua.CheckString(L, 10);
                // With ten arguments every parameter comes from Lua and nothing is defaulted.
                Core.Utilities.LocalNotification.SendRepeatingNotification(id, delayTime, timeout, title, content, smallIconColor, sound, vibrate, lights, icon);
                return 0;
            }
            // Any other argument count, such as 4 or 11, raises this error.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.LocalNotification.SendRepeatingNotification");
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CancelNotification(IntPtr L)
    {
        try
        {
            // Exactly one argument is required. The id is truncated to int in the same way as when
            // scheduling, so cancelling with 7.9 passes 7.
            ToLua.CheckArgsCount(L, 1);
            int id = (int)LuaDLL.luaL_checknumber(L, 1);
            Core.Utilities.LocalNotification.CancelNotification(id);
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
