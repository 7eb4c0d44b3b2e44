// Stand-in for UnityEngine's Android bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaProxy, AndroidJNI, AndroidJNIHelper, jvalue): there is no device, so everything constructs and answers defaults.
using System;

namespace UnityEngine
{
    public struct jvalue { }

    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }

        // A call answers its type's default; one that hands back a Java object hands back an empty one.
        public T Call<T>(string methodName, params object[] args) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("java.lang.Object") : default(T); }
        public IntPtr GetRawClass() { return IntPtr.Zero; }
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName) { return default(T); }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public void CallStatic(string methodName, params object[] args) { }
    }

    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface) { }
    }

    public static class AndroidJNIHelper
    {
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature) { return IntPtr.Zero; }
        public static jvalue[] CreateJNIArgArray(object[] args) { return new jvalue[args.Length]; }
    }

    public static class AndroidJNI
    {
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args) { return IntPtr.Zero; }
        public static IntPtr FindClass(string name) { return IntPtr.Zero; }
        public static IntPtr NewStringUTF(string bytes) { return IntPtr.Zero; }
        public static IntPtr NewObjectArray(int size, IntPtr clazz, IntPtr obj) { return IntPtr.Zero; }
        public static void SetObjectArrayElement(IntPtr array, int index, IntPtr obj) { }
    }
}
