/*
 * Holds an NGUI atlas reference on a GameObject and adds no behaviour of its own.
 */
using UnityEngine;
using DG.Tweening;

public class RichTextParams : MonoBehaviour
{
    public UIAtlas atlas;

}
