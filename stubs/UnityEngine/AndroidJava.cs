// Stand-in for Unity's Android bridge (AndroidJavaClass/AndroidJavaObject): a Java class is the
// stand-in type of the same simple name (com.unity3d.player.UnityPlayer -> UnityPlayer), found by
// reflection; calls, static fields and static calls go to it.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal object target;
		internal Type type;

		internal AndroidJavaObject(object target) { this.target = target; type = target?.GetType(); }

		internal static Type Resolve(string className)
		{
			string simple = className.Substring(className.LastIndexOf('.') + 1);
			return Engine.FindType(simple) ?? throw new InvalidOperationException("No Android stand-in for " + className);
		}

		object Invoke(string methodName, object[] args, bool isStatic)
		{
			MethodInfo mi = type.GetMethod(methodName, (isStatic ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.Public);
			if (mi == null) throw new InvalidOperationException("Android stand-in " + type.Name + " has no method " + methodName);
			return mi.Invoke(isStatic ? null : target, args);
		}

		static T Wrap<T>(object value)
		{
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(value);
			return (T)value;
		}

		public void Call(string methodName, params object[] args) { Invoke(methodName, args, false); }
		public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args, true); }

		public T GetStatic<T>(string fieldName)
		{
			FieldInfo f = type.GetField(fieldName, BindingFlags.Static | BindingFlags.Public);
			return Wrap<T>(f != null ? f.GetValue(null) : type.GetProperty(fieldName, BindingFlags.Static | BindingFlags.Public).GetValue(null));
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(null) { type = Resolve(className); }
	}
}
