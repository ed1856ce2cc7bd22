// Stand-in for UnityEngine's LayerMask and TouchScreenKeyboard (engine not available): layer names are
// Unity's built-in ones plus those the host defines (LayerMask.SetLayerName); there is no on-screen
// keyboard on this platform.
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
        /// <summary>Project layer set-up (the host's part).</summary>
        public static void SetLayerName(int layer, string name) => s_names[layer] = name;

        int m_Mask;
        public int value { get => m_Mask; set => m_Mask = value; }
        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };
        public static string LayerToName(int layer) => layer >= 0 && layer < 32 ? s_names[layer] ?? "" : "";
        public static int NameToLayer(string layerName) => Array.IndexOf(s_names, layerName);
        public static int GetMask(params string[] layerNames)
        {
            int m = 0;
            foreach (var n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
            return m;
        }
    }

    public class TouchScreenKeyboard
    {
        public static bool hideInput { get; set; }
        public static bool isSupported => false;
    }
}
