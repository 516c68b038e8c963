// Stand-in for Unity's engine (UnityEngine.AndroidJavaObject, AndroidJavaClass): no Java here; every call is kept in Engine.AndroidCalls. Not Unity.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;

        public AndroidJavaObject(string className, params object[] args) : this(className, true, args) { }

        internal AndroidJavaObject(string className, bool construct, object[] args)
        {
            this.className = className;
            if (construct) Record("<init>", false, args);
        }

        public string ClassName => className;

        // Answers are symbolic: an object named after the call that gave it, a string naming the member, else the type's default.
        T Answer<T>(string member)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + member, false, null);
            if (typeof(T) == typeof(string)) return (T)(object)(className + "." + member);
            return default;
        }

        void Record(string method, bool isStatic, object[] args) =>
            Engine.Device.androidCalls.Add(new Engine.AndroidCall
            {
                Target = this, ClassName = className, Method = method, Static = isStatic, Args = args ?? new object[0]
            });

        public void Call(string methodName, params object[] args) => Record(methodName, false, args);
        public T Call<T>(string methodName, params object[] args) { Record(methodName, false, args); return Answer<T>(methodName); }
        public void CallStatic(string methodName, params object[] args) => Record(methodName, true, args);
        public T CallStatic<T>(string methodName, params object[] args) { Record(methodName, true, args); return Answer<T>(methodName); }
        /// <summary>
        /// Field reads and writes are logged like method calls, as "get " or "set " plus the field
        /// name, and no Java field is touched.
        /// </summary>
        public T Get<T>(string fieldName) { Record("get " + fieldName, false, null); return Answer<T>(fieldName); }
        public void Set<T>(string fieldName, T val) => Record("set " + fieldName, false, new object[] { val });
        public T GetStatic<T>(string fieldName) { Record("get " + fieldName, true, null); return Answer<T>(fieldName); }
        public void SetStatic<T>(string fieldName, T val) => Record("set " + fieldName, true, new object[] { val });
        /// <summary>
        /// Dispose does nothing in this stub, whereas Unity's releases the Java object reference it
        /// holds.
        /// </summary>
        public void Dispose() { }
        public override string ToString() => className;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, false, null) { }
    }
}
