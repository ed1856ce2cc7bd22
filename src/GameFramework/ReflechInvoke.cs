using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
#if UNITY_ANDROID
using UnityEngine.Android;
#endif
using System.Reflection;
using UnityEngine.Rendering;

namespace GameFramework
{
    /*
     ** 调用native方法
     */
    public class ReflechInvoke : MonoBehaviour
    {

        public static ReflechInvoke Instance { get; private set; }

        private AndroidJavaObject _javaObject;
        private Action<string> _eventCallback;
        public static void Init()
        {
            if (!Instance)
            {
                GameObject gameObject = new GameObject("ReflechInvoke") { hideFlags = HideFlags.HideAndDontSave };

                DontDestroyOnLoad(gameObject);
                Instance = gameObject.AddComponent<ReflechInvoke>();
            }
        }
        // Start is called before the first frame update
        void Start()
        {

        }

        public object ResultTemp;
        public void SetEventCallback(Action<string> messageHandler)
        {
            _eventCallback = messageHandler;
        }
        public void EventCallback(string message)
        {
            if (!String.IsNullOrEmpty(message))
            {
                if (_eventCallback != null)
                {
                    _eventCallback(message);
                }
            }
            else
            {
            }
        }

        public string CallPlatformMethod(string className, string methodName, string json)
        {
            object[] objArr = null;
            if (!string.IsNullOrEmpty(json))
            {
                objArr = new object[] { json };
            }
            else
            {
                objArr = new object[] { };
            }

            bool result = CallStaticMethod(className, methodName, objArr);
            if (result)
            {
                return ResultTemp != null ? ResultTemp.ToString() : "";
            }
            else
            {
                return "";
            }

        }
        #region Resolve Call
        public bool CallMethod(object obj, string method, object[] parameters)
        {

            Type type = obj.GetType();
            List<Type> parTypes = new List<Type>();
            foreach (object par in parameters)
            {
                var pType = par == null ? null : par.GetType();
                parTypes.Add(pType);
            }

            MethodInfo methodInfo = parTypes.Contains(null)
                ? FindMethod(type, method, parTypes, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                : type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, parTypes.ToArray(), null);
            if (methodInfo != null)
            {
                ResultTemp = methodInfo.Invoke(obj, parameters);
                return true;
            }
            return false;


        }
        public bool CallStaticMethod(string className, string method, object[] parameters, string assemblyName = null)
        {
            Type type;
            if (assemblyName != null)
            {
                var domain = AppDomain.CurrentDomain;
                type = domain.Load(assemblyName).GetType(className);

            }
            else
            {
                type = Type.GetType(className);
            }

            if (type == null)
            {
                Debug.LogError("Class " + className + " not found.");
                return false;
            }
            if (parameters == null)
            {
                parameters = new object[] { };
            }

            List<Type> parTypes = new List<Type>();

            foreach (object par in parameters)
            {
                if (par == null)
                {
                    parTypes.Add(null);
                }
                else
                {
                    var pType = par.GetType();
                    parTypes.Add(pType);
                }
            }

            MethodInfo methodInfo = parTypes.Contains(null)
                ? FindMethod(type, method, parTypes, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                : type.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, parTypes.ToArray(), null);
            if (methodInfo != null)
            {
                ResultTemp = methodInfo.Invoke(null, parameters);
                return true;
            }
            Debug.LogWarning(string.Format("{0} not find method: {1} with parameters count {2}", className, method, parTypes.Count));

            return false;

        }

        private static MethodInfo FindMethod(Type type, string method, List<Type> parTypes, BindingFlags flags)
        {
            return type.GetMethods(flags).FirstOrDefault(m =>
            {
                ParameterInfo[] ps = m.GetParameters();
                if (m.Name != method || ps.Length != parTypes.Count)
                {
                    return false;
                }
                for (int i = 0; i < ps.Length; i++)
                {
                    Type pt = ps[i].ParameterType;
                    bool ok = parTypes[i] == null
                        ? (!pt.IsValueType || Nullable.GetUnderlyingType(pt) != null)
                        : pt.IsAssignableFrom(parTypes[i]);
                    if (!ok)
                    {
                        return false;
                    }
                }
                return true;
            });
        }

        public object GetProperty(object obj, string property)
        {
            Type type = obj.GetType();
            PropertyInfo propertyInfo = type.GetProperty(property);
            if (propertyInfo != null)
            {
                return propertyInfo.GetValue(obj);
            }
            return "GetProperty_Not_Find";

        }
        public bool SetProperty(object obj, string property, object value)
        {

            Type type = obj.GetType();
            PropertyInfo propertyInfo = type.GetProperty(property);
            if (propertyInfo != null)
            {
                propertyInfo.SetValue(obj, value);
                return true;
            }

            return false;

        }

        public byte[] GetTextureByStr(string str)
        {
            return new byte[] { };
        }

        public bool GetSdkInitSuccess()
        {
            return true;
        }

        public string GetBundleVersion()
        {
            return "9.9.9";
        }
        #endregion

    }
}
