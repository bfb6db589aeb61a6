// Stand-in for the Unity engine (not Unity's code): objects, components and the scene graph, only
// the members that the game's scripts and the start call.
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Dead(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Dead(a) ? Dead(b) : (object)a == (object)b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		/// <summary>
		/// Only a GameObject can be destroyed here, because a Component fails the cast. Unity
		/// instead removes just that component.
		/// </summary>
		public static void Destroy(Object obj, float t) { Engine.destroys.Add((Engine.now + t, () => Engine.DestroyNow((GameObject)obj))); }
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(System.Type type)
		{
			return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			// The copy is an empty object with the original's tag and its name plus (Clone). Unity
			// also copies the original's components and children.
			copy.tag = ((GameObject)(Object)original).tag;
			return copy as T;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			int round = Round(methodName);
			Engine.invokes.Add((Engine.now + time, () => {
				if (this == null || round != Round(methodName)) return;
				if (repeatRate > 0) InvokeRepeating(methodName, repeatRate, repeatRate);
				Engine.Call(this, methodName);
			}));
		}
		public void CancelInvoke(string methodName) { cancels[methodName] = Round(methodName) + 1; }
		// An Invoke runs only if no CancelInvoke of its method came after it.
		readonly Dictionary<string, int> cancels = new Dictionary<string, int>();
		int Round(string methodName) { cancels.TryGetValue(methodName, out int round); return round; }
		public static void print(object message) { Debug.Log(message); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = transform.name = name;
			transform.gameObject = this;
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			// Switching an object off sends no OnDisable here, unlike Unity.
			if (!was && activeInHierarchy && !Engine.building) Engine.Enable(this, false);
		}

		internal bool IsUnder(GameObject root)
		{
			return (object)root == null || this == root || (transform.parent != null && transform.parent.gameObject.IsUnder(root));
		}

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}
}
