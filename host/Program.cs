// The start: plays Unity's part for the game's scripts. Loads the scene with the menu's choice, runs
// its first frame, then runs the commands read on stdin, one a line (README).
using System;
using System.Linq;
using System.Reflection;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The first argument is the mission mode and the second the level, each 1 when left out.
	/// Reading stops at the end of input. An exception from one command is printed and the next
	/// line still runs. Methods called through reflection wrap the script's own exception in a
	/// TargetInvocationException, so the inner message is the one shown.
	/// </summary>
	public static void Main(string[] args)
	{
		Scene.Load(args.Length > 0 ? int.Parse(args[0]) : 1, args.Length > 1 ? int.Parse(args[1]) : 1);
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Run(line);
			} catch (Exception e) {
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	/// <summary>Runs one command: wait, load, touch, show, prefs, or OBJECT METHOD [VALUE...].</summary>
	public static void Run(string line)
	{
		// A word is either a run of non-spaces or text in double quotes, kept without the quotes:
		// a b "c d" gives the words a, b and c d.
		string[] words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		switch (words[0]) {
		case "wait":
			Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			return;
		case "load":
			Scene.Load(int.Parse(words[1]), int.Parse(words[2]));
			return;
		case "touch":
			float dx = words.Length > 1 ? float.Parse(words[1], CultureInfo.InvariantCulture) : 0;
			// Each word after touch counts as a finger, though every finger reports the one touch
			// set here. touch 3 gives one finger moved 3 along x; touch alone gives no finger.
			Input.touchCount = words.Length - 1;
			Input.touch = new Touch { phase = dx != 0 ? TouchPhase.Moved : TouchPhase.Stationary, deltaPosition = new Vector2(dx, 0) };
			return;
		case "prefs":
			foreach (var pref in PlayerPrefs.saved) Console.WriteLine(pref.Key + " = " + pref.Value);
			return;
		case "show":
			Show(words[1]);
			return;
		}
		GameObject target = GameObject.Find(words[0]);
		if (target == null) {
			Console.WriteLine("no active object " + words[0]);
			return;
		}
		bool found = false;
		// Every component on the object that has a method of that name is called. Each call gets
		// the words after the method name, converted to its parameters in order; too few words
		// throw, and Main prints the error.
		foreach (Component component in target.GetComponents<Component>()) {
			MethodInfo method = Engine.Method(component.GetType(), words[1]);
			if (method == null) continue;
			found = true;
			method.Invoke(component, method.GetParameters().Select((p, i) => Value(p.ParameterType, words[i + 2])).ToArray());
		}
		if (!found) Console.WriteLine("no method " + words[1] + " on " + words[0]);
	}

	/// <summary>A word as the parameter takes it: an active object's Collider, a Collision with it, or a number or text.</summary>
	static object Value(Type type, string word)
	{
		if (type == typeof(Collider)) return GameObject.Find(word).GetComponent<Collider>();
		if (type == typeof(Collision)) return new Collision { gameObject = GameObject.Find(word) };
		return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	static void Show(string name)
	{
		// Engine.Find, unlike the GameObject.Find used by the other commands, also reaches an
		// object switched off under an active parent.
		GameObject g = Engine.Find(name);
		if (g == null) {
			Console.WriteLine("no object " + name);
			return;
		}
		Console.WriteLine(name + (g.activeInHierarchy ? " active" : " inactive") + ", position " + g.transform.position + ", rotation " + g.transform.rotation);
		foreach (Component c in g.GetComponents<Component>()) {
			var fields = c.GetType().GetFields().Where(f => f.DeclaringType != typeof(Component) && f.DeclaringType != typeof(UnityEngine.Object));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields.Select(f => f.Name + "=" + Format(f.GetValue(c)))));
		}
	}

	static string Format(object value)
	{
		// Only the object's own switch is marked, so a child that is off only through its parent
		// shows no (off).
		if (value is GameObject g) return g.name + (g.activeSelf ? "" : "(off)");
		if (value is UnityEngine.Object o) return o == null ? "null" : o.name;
		if (value is Array a) return "[" + string.Join(" ", a.Cast<object>().Select(Format)) + "]";
		if (value is string s) return "\"" + s + "\"";
		return value == null ? "null" : value.ToString();
	}
}
