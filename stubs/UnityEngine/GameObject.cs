// Stand-in for Unity's GameObject: a named node holding components, with a Transform hierarchy,
// active state and messages sent by name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool keepOnLoad;
		// A template (a loaded view or prefab) is not in the scene: it gets no messages.
		internal bool template;
		public int layer;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			components.Add(new Transform { gameObjectValue = this });
			template = !inScene;
			if (inScene) Engine.Objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.activeSelfValue) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			bool was = activeInHierarchy;
			if (!value) { if (was) Engine.Deactivate(this); activeSelfValue = false; return; }
			activeSelfValue = true;
			if (activeInHierarchy) Engine.Activate(this);
		}

		internal Component AddComponentSilently(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObjectValue = this;
			components.Add(c);
			return c;
		}

		public Component AddComponent(Type type)
		{
			Component c = AddComponentSilently(type);
			if (!template && activeInHierarchy) Engine.Wake(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return GetComponent(typeof(T)) as T; }

		public Component[] GetComponents(Type type)
		{
			List<Component> list = new List<Component>();
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
			return list.ToArray();
		}

		public T[] GetComponents<T>() where T : Component { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c); }

		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in transform.children)
			{
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component { return GetComponentInChildren(typeof(T)) as T; }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			List<Component> list = new List<Component>();
			Collect(type, includeInactive, list);
			return list.ToArray();
		}

		void Collect(Type type, bool includeInactive, List<Component> list)
		{
			// Only the starting object's own active flag is checked here, so an object under an
			// inactive parent still gives components. Unity returns none in that case.
			if (!includeInactive && !activeSelfValue) return;
			list.AddRange(GetComponents(type));
			foreach (Transform child in transform.children) child.gameObject.Collect(type, includeInactive, list);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
		{
			return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)c);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour m && !m.destroyed && Engine.Call(m, methodName, value)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Objects.ToArray())
			{
				if (go.destroyed || go.template || go.transform.parent != null) continue;
				if (go.name == name && go.activeInHierarchy) return go;
				if (name.StartsWith(go.name + "/"))
				{
					Transform t = go.transform.Find(name.Substring(go.name.Length + 1));
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
			}
			foreach (GameObject go in Engine.Objects.ToArray())
				if (!go.destroyed && !go.template && go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}
}
