// Stand-in for UnityEngine's AndroidJavaObject (engine not available; no Java on this platform): the
// game only declares a field of this type (ReflechInvoke).
namespace UnityEngine
{
    public class AndroidJavaObject { }
}
