/*
 * Draws a full-screen colored quad over the rendered image to flash or fade the screen. A lazily
 * created, scene-persistent singleton runs a coroutine that fades the quad's alpha up, holds it,
 * then fades it down, calling an optional callback between fade-in and hold and another at the
 * end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Core
{
    // 屏幕效果: 闪白. 闪屏
    public class ScreenEffect : MonoBehaviour
    {
        //---------------------------------------------------------------------
        static ScreenEffect _instance;
        public static ScreenEffect instance
        {
            get
            {
                if (!_instance)
                {
                    var go = new GameObject("ScreenEffect");
                    _instance = go.AddComponent<ScreenEffect>();
                    DontDestroyOnLoad(go);
                }
                return _instance;
            }
        }
        public void Fade(Action onCompleted, Action onMiddled, Color from, float fadeInTime, float fadeOutTime, float waitTime)
        {
            StartCoroutine(_Fade(onCompleted, onMiddled, from, fadeInTime, fadeOutTime, waitTime));
        }

        /// <summary>
        /// Each phase with a non-positive time is skipped. Fade-in scales the original alpha by t
        /// rising to 1, e.g. fadeInTime 0.5 and 0.1 seconds per frame give five frames of 0.2
        /// steps. If fade-in is skipped, the hold phase draws the color at its original alpha.
        /// </summary>
        IEnumerator _Fade(Action onCompleted, Action middleCallback, Color from, float fadeInTime, float fadeOutTime, float waitTime)
        {
            if (_material == null)
            {
                // The inline shader blends by source alpha without depth writes or culling, so the
                // alpha in the drawn color sets the overlay's transparency.
                _material = new Material("Shader \"Plane/No zTest\" { SubShader { Pass { Blend SrcAlpha OneMinusSrcAlpha ZWrite Off Cull Off Fog { Mode Off } BindChannels { Bind \"Color\",color } } } }");
            }
            float ca = from.a;
            float t = 0;
            if (fadeInTime > 0)
            {
                while (t < 1)
                {
                    t = Mathf.Clamp01(t + Time.deltaTime / fadeInTime);
                    from.a = ca * t;
                    _DrawQuad(ref from);
                    // Waiting for end of frame makes the next draw happen after the frame has
                    // rendered, so the quad covers the finished image.
                    yield return new WaitForEndOfFrame();
                }
            }

            if (middleCallback != null) { middleCallback(); }

            if (waitTime > 0)
            {
                t = 0;
                while (t < waitTime)
                {
                    _DrawQuad(ref from);
                    t += Time.deltaTime;
                    yield return new WaitForEndOfFrame();
                }
            }

            if (fadeOutTime > 0)
            {
                t = 1;
                while (t > 0)
                {
                    t = Mathf.Clamp01(t - Time.deltaTime / fadeOutTime);
                    from.a = ca * t;
                    _DrawQuad(ref from);
                    yield return new WaitForEndOfFrame();
                }
            }

            if (onCompleted != null) { onCompleted(); }
        }

        /// <summary>
        /// The orthographic projection maps 0 to 1 onto the full viewport, so the quad covers the
        /// whole screen. Push and pop restore the previous GL matrices.
        /// </summary>
        void _DrawQuad(ref Color aColor)
        {
            _material.SetPass(0);
            GL.Color(aColor);

            GL.PushMatrix();
            GL.LoadOrtho(); // Note: z value of vertices don't make a difference because we are using ortho projection

            GL.Begin(GL.QUADS);
            GL.Vertex3(0, 0, -1);
            GL.Vertex3(0, 1, -1);
            GL.Vertex3(1, 1, -1);
            GL.Vertex3(1, 0, -1);
            GL.End();
            GL.PopMatrix();
        }
        /// <summary>
        /// Static, so it is built once on the first fade and shared by later fades.
        /// </summary>
        static Material _material;
    }
}
