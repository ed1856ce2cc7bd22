// Stand-in for UnityEngine's script attributes (engine not available): markers the game's fields and
// classes carry; RequireComponent is honoured by AddComponent, SerializeField by Instantiate's copy.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { componentMenu = menuName; }
        public string componentMenu { get; }
    }
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)] public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName) { menuItem = itemName; }
        public readonly string menuItem;
    }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        /// <summary>
        /// Unity also offers RequireComponent constructors taking two or three types, which fill
        /// m_Type1 and m_Type2; this stub has only the one-type constructor, so those two fields
        /// stay null.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public abstract class PropertyAttribute : Attribute { }
    public sealed class RangeAttribute : PropertyAttribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
    public sealed class HeaderAttribute : PropertyAttribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    public sealed class TooltipAttribute : PropertyAttribute { public readonly string tooltip; public TooltipAttribute(string tooltip) { this.tooltip = tooltip; } }
}
