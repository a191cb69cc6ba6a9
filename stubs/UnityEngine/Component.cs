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

		public string tag { get { return gameObjectValue.tag; } set { gameObjectValue.tag = value; } }

		public Component GetComponent(Type type) { return gameObjectValue.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return gameObjectValue.GetComponent<T>(); }

		public Component GetComponent(string type) { return gameObjectValue.GetComponent(type); }

		public T[] GetComponents<T>() where T : Component { return gameObjectValue.GetComponents<T>(); }

		public T GetComponentInChildren<T>() where T : Component { return gameObjectValue.GetComponentInChildren<T>(); }

		public Component GetComponentInChildren(Type type) { return gameObjectValue.GetComponentInChildren(type); }

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component { return gameObjectValue.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName) { gameObjectValue.SendMessage(methodName); }

		public void SendMessage(string methodName, object value) { gameObjectValue.SendMessage(methodName, value); }

		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObjectValue.SendMessage(methodName, value, options); }

		public void BroadcastMessage(string methodName) { gameObjectValue.BroadcastMessage(methodName); }

		public void BroadcastMessage(string methodName, object value) { gameObjectValue.BroadcastMessage(methodName, value); }

		public bool CompareTag(string value) { return gameObjectValue.CompareTag(value); }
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
					Engine.Call(m, value ? "OnEnable" : "OnDisable", null, false);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = Engine.Invoke(this, methodName, value) as IEnumerator;
			if (routine == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return Engine.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }

		public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutine(this, routine); }

		public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }

		public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }

		public void CancelInvoke() { Engine.CancelInvoke(this, null); }

		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }

		public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }
	}
}
