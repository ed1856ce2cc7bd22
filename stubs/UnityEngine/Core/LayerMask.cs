// Stand-in for UnityEngine's LayerMask and TouchScreenKeyboard (engine not available): layer names are
// Unity's built-in ones; there is no on-screen keyboard on this platform.
using System;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly string[] s_names = new string[32];
        static LayerMask() { ResetState(); }
        internal static void ResetState()
        {
            Array.Clear(s_names, 0, 32);
            s_names[0] = "Default"; s_names[1] = "TransparentFX"; s_names[2] = "Ignore Raycast"; s_names[4] = "Water"; s_names[5] = "UI";
        }

        int m_Mask;
        public int value { get => m_Mask; set => m_Mask = value; }
        public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };
        public static int NameToLayer(string layerName) => Array.IndexOf(s_names, layerName);
    }

    public class TouchScreenKeyboard
    {
        public static bool hideInput { get; set; }
    }
}
