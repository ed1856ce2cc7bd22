// Stand-in for the Camera Path Animator package's CameraPathBezierAnimator (not served by any
// registry): the component and the eight event delegate types DelegateFactory names.
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour
{
    public delegate void AnimationStartedEventHandler();
    public delegate void AnimationPausedEventHandler();
    public delegate void AnimationStoppedEventHandler();
    public delegate void AnimationFinishedEventHandler();
    public delegate void AnimationLoopedEventHandler();
    public delegate void AnimationPingPongEventHandler();
    public delegate void AnimationPointReachedEventHandler();
    public delegate void AnimationPointReachedWithNumberEventHandler(int pointNumber);
}
