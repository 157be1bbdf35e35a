/*
 * Takes a control's event handlers named by their method off the control, so a part can replace
 * a handler the host wired (for example a result list's "_listview_doubleclick").
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace SOLRIFEN.Core
{
    public class EventSuppressor
    {
        private readonly Control _control;
        private readonly string _handlername;

        public EventSuppressor(Control control, string handlername)
        {
            _control = control;
            _handlername = handlername;
        }

        /// <summary>Removes every handler whose method is named so, from each event of the control.</summary>
        public void Suppress()
        {
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_control, null);
            for (Type type = _control.GetType(); type != null; type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    object key = field.FieldType == typeof(object) ? field.GetValue(null) : null;
                    Delegate handlers = key == null ? null : events[key];
                    if (handlers == null)
                        continue;
                    foreach (Delegate handler in handlers.GetInvocationList())
                        if (handler.Method.Name == _handlername)
                            events.RemoveHandler(key, handler);
                }
        }
    }
}
