// Stand-in for Unity's Component, Behaviour and MonoBehaviour: the script base with coroutines,
// Invoke and messages (run by Engine).
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject gameObjectValue;

		public GameObject gameObject { get { return gameObjectValue; } }

		public Transform transform { get { return gameObjectValue.transform; } }

		public Collider collider { get { return gameObjectValue.GetComponent<Collider>(); } }

		public AudioSource audio { get { return gameObjectValue.GetComponent<AudioSource>(); } }

		public new string name { get { return gameObjectValue.name; } set { gameObjectValue.name = value; } }

		public Component GetComponent(Type type) { return gameObjectValue.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return gameObjectValue.GetComponent<T>(); }

		public T[] GetComponents<T>() where T : Component { return gameObjectValue.GetComponents<T>(); }

		public T GetComponentInChildren<T>() where T : Component { return gameObjectValue.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component { return gameObjectValue.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName, object value) { gameObjectValue.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;
		internal bool awoken, started;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value) return;
				enabledValue = value;
				if (this is MonoBehaviour m && awoken && !destroyed && gameObject.activeInHierarchy)
					Engine.Call(m, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine(string methodName)
		{
			IEnumerator routine = Engine.Invoke(this, methodName, null) as IEnumerator;
			if (routine == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return Engine.StartCoroutine(this, routine);
		}

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }

		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
	}
}
