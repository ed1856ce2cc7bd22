/*
 * Holds one multicast delegate per event type. Adding combines the handler onto that type's chain,
 * removing takes it off and drops the key once the chain is empty, and dispatch runs the whole
 * chain with the event.
 */
using System.Collections.Generic;

namespace Common.Events
{
    /// <summary>
    /// Keeps listeners by event type and calls them in the order they were added.
    /// </summary>
    public class EventDispatcher
    {
        public delegate void OnEventHandler(Event evt);

        private Dictionary<string, OnEventHandler> _listeners = new Dictionary<string, OnEventHandler>();

        public void AddEventListener(string type, OnEventHandler handler)
        {
            OnEventHandler handlers;
            _listeners.TryGetValue(type, out handlers);
            // For a new type TryGetValue leaves handlers null, and null + handler is the handler
            // alone; adding the same handler twice makes it run twice per dispatch.
            _listeners[type] = handlers + handler;
        }

        public void RemoveEventListener(string type, OnEventHandler handler)
        {
            OnEventHandler handlers;
            if (_listeners.TryGetValue(type, out handlers))
            {
                handlers -= handler;
                if (handlers == null) _listeners.Remove(type);
                else _listeners[type] = handlers;
            }
        }

        public void DispatchEvent(Event evt)
        {
            OnEventHandler handlers;
            if (evt != null && evt.type != null && _listeners.TryGetValue(evt.type, out handlers))
            {
                handlers(evt);
            }
        }
    }
}
