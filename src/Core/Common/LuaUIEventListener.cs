using UnityEngine;
using LuaInterface;

namespace Core.Common
{
    /// <summary>
    /// Passes NGUI clicks and presses on its object to Lua. MonitorClick listens to clicks;
    /// MonitorOperator(name) listens to clicks and presses under that operator name. A click calls
    /// the function registered as "OnClick" with the object, then the shared onComClickFunction with
    /// (object, operator name); a press calls "OnPress" with (object, pressed), then the shared
    /// onComPressFunction with (object, operator name, pressed).
    /// </summary>
    public class LuaUIEventListener : LuaBehaviour
    {
        public static LuaFunction onComClickFunction;
        public static LuaFunction onComPressFunction;

        private bool _monitorClick;
        private bool _monitorPress;
        private string _operator;

        public void MonitorClick()
        {
            _monitorClick = true;
        }

        public void MonitorOperator(string name)
        {
            _monitorClick = true;
            _monitorPress = true;
            _operator = name;
        }

        private void OnClick()
        {
            if (!_monitorClick)
            {
                return;
            }
            _CallDelegate("OnClick", gameObject);
            if (onComClickFunction != null)
            {
                onComClickFunction.Call(gameObject, _operator);
            }
        }

        private void OnPress(bool isPressed)
        {
            if (!_monitorPress)
            {
                return;
            }
            _CallDelegate("OnPress", gameObject, isPressed);
            if (onComPressFunction != null)
            {
                onComPressFunction.Call(gameObject, _operator, isPressed);
            }
        }
    }
}
