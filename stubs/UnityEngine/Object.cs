// Stand-in for Unity's UnityEngine.Object: names, Instantiate, Destroy and Unity's null semantics
// (a destroyed object compares equal to null).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId = 1;
		int id = nextId++;
		internal bool destroyed;
		public string name = string.Empty;

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

		public override int GetHashCode() { return id; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.ScheduleDestroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.Objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsAssignableFrom(typeof(GameObject))) found.Add(go);
				foreach (Component c in go.components)
					if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}

		public static Object Instantiate(Object original) { return Clone(original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = Clone(original);
			Transform t = (clone as GameObject)?.transform ?? (clone as Component)?.transform;
			t.position = position;
			t.rotation = rotation;
			return clone;
		}

		static Object Clone(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			// An object that is neither a GameObject nor a component is returned as it is. Unity's
			// Instantiate copies such objects too.
			if (source == null) return original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			Engine.Activate(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.activeSelfValue = source.activeSelf;
			copy.layer = source.layer;
			map[source] = copy;
			Transform st = source.transform, ct = copy.transform;
			map[st] = ct;
			ct.SetParent(parent, false);
			ct.localPosition = st.localPosition;
			ct.localRotation = st.localRotation;
			ct.localScale = st.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = copy.AddComponentSilently(c.GetType());
				if (c is Behaviour b) ((Behaviour)cc).enabledValue = b.enabledValue;
				map[c] = cc;
			}
			foreach (Transform child in st.children.ToArray()) CopyTree(child.gameObject, ct, map);
			return copy;
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsNotSerialized && !f.IsInitOnly)
						yield return f;
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(from.GetType()))
			{
				object v = f.GetValue(from);
				if (CopyValue(v, f.FieldType, map, out object copied)) f.SetValue(to, copied);
			}
		}

		static bool CopyValue(object v, Type type, Dictionary<Object, Object> map, out object copied)
		{
			copied = v;
			if (v == null || type.IsValueType || v is string) return true;
			if (v is Object uo) { copied = map.TryGetValue(uo, out Object m) ? m : uo; return true; }
			if (v is AnimationCurve curve) { copied = new AnimationCurve(curve.keys); return true; }
			if (v is Array arr)
			{
				Type et = type.GetElementType() ?? typeof(object);
				Array na = Array.CreateInstance(et, arr.Length);
				for (int i = 0; i < arr.Length; i++)
					if (CopyValue(arr.GetValue(i), et, map, out object e)) na.SetValue(e, i);
				copied = na;
				return true;
			}
			if (v is IList list && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type et = type.GetGenericArguments()[0];
				IList nl = (IList)Activator.CreateInstance(type);
				foreach (object item in list) { CopyValue(item, et, map, out object e); nl.Add(e); }
				copied = nl;
				return true;
			}
			if (v.GetType().IsSerializable && !(v is Delegate) && v.GetType().GetConstructor(Type.EmptyTypes) != null)
			{
				object n = Activator.CreateInstance(v.GetType());
				CopyFields(v, n, map);
				copied = n;
				return true;
			}
			return false;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}
