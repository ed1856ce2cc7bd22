/*
 * Lifts the renderers of effect objects to one above the sorting order of a UIPanel. Start caches
 * the UIPanel on this object in a static field and then passes each listed prefab, with its
 * UIWidget if it has one, to SetEffectOrder. That overload finds a panel and its sorting order. It
 * prefers the widget's panel, then the nearest UIPanel among the widget's parents, then the cached
 * panel. The int overload then writes that order plus one to every Renderer that GetRenderers
 * collects from the object and its descendants.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Core.Utilities
{
    public class EffectRenderOrder : MonoBehaviour
    {
        public List<GameObject> prefabs;     //需要调整特效排序的prefab     
        /// <summary>
        /// Static, so every instance shares it and it holds the panel of whichever instance ran
        /// Start last; SetEffectOrder falls back to it.
        /// </summary>
        private static UIPanel uipanel;      //UIPanel Component
        void Start()
        {
            // Must be cached before the loop, because SetEffectOrder reads it for prefabs without
            // a UIWidget.
            uipanel = GetComponent<UIPanel>();
            if (prefabs.Count > 0)
            {
                foreach (var go in prefabs)
                {
                    // The widget may be null, in which case the cached panel supplies the order.
                    UIWidget widget = go.GetComponent<UIWidget>();
                    SetEffectOrder(go, widget);
                }
            }
        }
        /// <summary>
        /// 根据游戏物体GameObject对象和UIWidget对象设置子特效排序
        /// </summary>
        public static void SetEffectOrder(GameObject go, UIWidget widget)
        {
            if (go != null)
            {
                // With no widget the cached panel is used directly; with a widget, panel starts
                // null so the widget's own panel is searched first.
                UIPanel panel = widget != null ? null : uipanel;
                // Stays 0 if no panel is found, so the renderers then get order 1.
                var order = 0;
                if (panel != null)
                {
                    order = panel.sortingOrder;
                }
                else if (widget != null)
                {
                    if (widget.panel != null)
                    {
                        panel = widget.panel;
                    }
                    else
                    {
                        // Climbs through parent widgets until a UIPanel is reached, then ends the
                        // loop by clearing tmpParent.
                        MonoBehaviour tmpParent = widget.parent;
                        while (tmpParent != null)
                        {
                            if (tmpParent is UIWidget)
                            {
                                tmpParent = (tmpParent as UIWidget).parent;
                            }
                            else if (tmpParent is UIPanel)
                            {
                                panel = (tmpParent as UIPanel);
                                tmpParent = null;
                            }
                        }
                    }
                    
                    if (panel == null)
                    {
                        panel = uipanel;
                    }
                    if (panel != null)
                    {
                        order = panel.sortingOrder;
                        
                    }
                }
                SetEffectOrder(go, order);
            }
        }
        /// <summary>
        /// 根据游戏物体GameObject对象和排序值设置子特效排序
        /// </summary>
        public static void SetEffectOrder(GameObject go, int sortingOrder)
        {
            if (go != null)
            {
                Renderer[] cachedRenderers = GetRenderers(go);

                if (cachedRenderers != null)
                {
                    for (int i = 0; i < cachedRenderers.Length; ++i)
                    {
                        // One above the panel, e.g. panel order 5 gives renderers 6, so effects
                        // draw over that panel.
                        cachedRenderers[i].sortingOrder = sortingOrder + 1;
                    }
                }
            }
        }

        /// <summary>
        /// 获取游戏物体游戏下面所有子物体上的Renderer组件
        /// </summary>
        public static Renderer[] GetRenderers(GameObject gameObject)
        {
            List<Renderer> rendererList = new List<Renderer>();
            TraverseGameObject(gameObject, rendererList, false);
            return rendererList.ToArray();
        }

        /// <summary>
        /// 递归游戏物体获取Renderer组件
        /// </summary>
        private static void TraverseGameObject(GameObject gameObject, List<Renderer> rendererList, bool isChildPrefab)
        {
            // The root is always visited, but a descendant carrying a UIWidget is skipped together
            // with its whole subtree.
            if (isChildPrefab && gameObject.GetComponent<UIWidget>() != null) return;
            // GetComponent returns only the first Renderer on each object.
            Renderer renderer = gameObject.GetComponent<Renderer>();
            if (renderer != null)
            {
                rendererList.Add(renderer);
            }
            foreach (Transform trans in gameObject.transform)
            {
                TraverseGameObject(trans.gameObject, rendererList, true);
            }
        }
    }
}
