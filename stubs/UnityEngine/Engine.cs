// Stand-in for the Unity engine's player loop (not Unity's code; this class exists only in the
// stand-in): loads a scene and runs frames of 0.02 s, sending Awake, OnEnable, Start, FixedUpdate
// and Update by name, and running the Invokes and Destroys that are due.
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(double due, Action run)> invokes = new List<(double, Action)>();
		internal static readonly List<(double due, Action run)> destroys = new List<(double, Action)>();
		internal static double now;
		internal static bool building;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, builds the new scene, then
		/// wakes its active components in the order they were added.</summary>
		public static void LoadScene(Action build)
		{
			foreach (GameObject g in objects.ToArray())
				if (!g.kept) DestroyNow(g);
			building = true;
			build();
			building = false;
			Enable(null, true);
		}

		/// <summary>Runs frames until their times add up to the given seconds, as a script sums
		/// Time.deltaTime.</summary>
		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds; t += Time.deltaTime) Frame();
		}

		public static void Frame()
		{
			Time.deltaTime = 0.02f * Time.timeScale;
			now += Time.deltaTime;
			StartPending();
			Broadcast("FixedUpdate");
			Broadcast("Update");
			RunDue(invokes);
			RunDue(destroys);
			StartPending();
		}

		/// <summary>Stand-in only: the object of that name, an active one first, else one switched
		/// off under an active parent.</summary>
		public static GameObject Find(string name)
		{
			return GameObject.Find(name) ?? objects.FirstOrDefault(g => g.name == name && (g.transform.parent == null || g.transform.parent.gameObject.activeInHierarchy));
		}

		/// <summary>A method of the component's class by name, public or private.</summary>
		public static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo method))
				methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			return method;
		}

		internal static void Call(Component component, string name)
		{
			MethodInfo method = Method(component.GetType(), name);
			if (method != null && method.GetParameters().Length == 0) method.Invoke(component, null);
		}

		static bool Live(Behaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

		// A snapshot: what a message switches on or off is checked again with Live before its turn.
		static Behaviour[] Running()
		{
			return objects.SelectMany(g => g.components).OfType<Behaviour>().Where(Live).ToArray();
		}

		// Start comes before a component's first Update: at the frame's start, and at its end for
		// what the frame switched on.
		static void StartPending()
		{
			foreach (Behaviour b in Running())
				if (!b.started && Live(b)) {
					b.started = true;
					Call(b, "Start");
				}
		}

		static void Broadcast(string message)
		{
			foreach (Behaviour b in Running())
				if (b.started && Live(b)) Call(b, message);
		}

		static void RunDue(List<(double due, Action run)> queue)
		{
			var due = queue.Where(e => e.due <= now + 1e-4).OrderBy(e => e.due).ToArray();
			foreach (var e in due) queue.Remove(e);
			foreach (var e in due) e.run();
		}

		/// <summary>Awake (once) and OnEnable for the components of root and its children that are
		/// now active; only those not yet awake where fresh.</summary>
		internal static void Enable(GameObject root, bool fresh)
		{
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy && g.IsUnder(root))
					foreach (Behaviour b in g.components.OfType<Behaviour>().ToArray()) {
						if (fresh && b.awoken) continue;
						if (!b.awoken) {
							b.awoken = true;
							Call(b, "Awake");
						}
						if (b.enabled) Call(b, "OnEnable");
					}
		}

		internal static void DestroyNow(GameObject root)
		{
			foreach (GameObject g in objects.ToArray())
				if (g.IsUnder(root)) {
					g.destroyed = true;
					g.components.ForEach(c => c.destroyed = true);
					objects.Remove(g);
				}
		}
	}
}
