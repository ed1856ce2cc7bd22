// Stand-in for DOTween (not served by any registry): only the delegate types DelegateFactory names.
namespace DG.Tweening
{
    public delegate void TweenCallback();
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<T>();
    public delegate void DOSetter<T>(T pNewValue);
}
