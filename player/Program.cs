// The host's part, what Unity's player does: registers the scenes, loads the first, runs the frame
// loop and takes typed commands on standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Replies are empty when a command succeeds, while failures and scene changes produce text lines
/// that each end in a newline, so Main can write whatever Run returns without adding anything.
/// </summary>
public static class Program
{
	/// <summary>
	/// Main returns 0 whether input ran out or a quit command set Engine.quit, because the loop
	/// tests the flag before reading the next line.
	/// </summary>
	public static int Main()
	{
		// Register ends with LoadNow(0), so the scene name printed next is the one loaded at index
		// 0.
		Scenes.Register();
		Console.WriteLine("scene " + Application.loadedLevelName);
		string line;
		// Malformed arguments surface as parse, argument, index, cast or overflow exceptions,
		// which are reported with the command word before the loop goes on; any other exception
		// leaves Main.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			try { Console.Write(Run(line)); }
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is InvalidCastException || e is OverflowException)
			{ Console.WriteLine("bad argument for " + line.Trim().Split(' ')[0] + ": " + e.Message); }
		return 0;
	}

	/// <summary>Runs one command and returns what it prints. Input commands are followed by one frame.</summary>
	public static string Run(string line)
	{
		// Splitting on single spaces keeps object paths with spaces intact once rejoined, so in
		// "tap UI Root" the command is "tap" and rest is "UI Root"; a doubled space yields an
		// empty word instead.
		string[] words = line.Trim().Split(' ');
		string command = words[0], rest = string.Join(" ", words.Skip(1));
		// The level is read before the command runs so the check at the end can tell whether the
		// command itself changed scene.
		int scene = Application.loadedLevel;
		string output = "";
		switch (command)
		{
			// A blank line runs no frame and prints nothing.
			case "": return "";
			case "quit": Engine.quit = true; return "";
			case "frames": Frames(int.Parse(rest)); break;
			case "load":
				int index;
				// A number loads by index and anything else by name, so "load 1" and "load Scene1"
				// take different routes.
				Engine.LoadNow(int.TryParse(rest, out index) ? (object)index : rest);
				Frames(1);
				break;
			case "tap":
				output = Press(rest, "OnPress", true);
				// A failed press leaves output non-empty, so a tap on a missing or colliderless
				// object skips the release and runs no frame; a successful tap runs a press frame
				// and then a release frame.
				if (output == "") { Frames(1); Press(rest, "OnPress", false); Frames(1); }
				break;
			case "press": output = Press(rest, "OnPress", true); Frames(1); break;
			case "release": output = Press(rest, "OnPress", false); Frames(1); break;
			case "click": output = Press(rest, "OnClick", null); Frames(1); break;
			case "double": output = Press(rest, "OnDoubleClick", null); Frames(1); break;
			case "drag":
				// The last two words are the drag delta and the words between command and delta
				// form the path: "drag Knob 10 -5" takes 5 - 3 = 2 words after the command, giving
				// path "Knob" and Vector2(10, -5).
				output = Press(string.Join(" ", words.Skip(1).Take(words.Length - 3)), "OnDrag", new Vector2(Number(words[words.Length - 2]), Number(words[words.Length - 1])));
				Frames(1);
				break;
			case "send":
				// The last word is the method name and the words before it form the path; unlike
				// Press, no collider is required.
				GameObject target = GameObject.Find(string.Join(" ", words.Skip(1).Take(words.Length - 2)));
				if (target == null) output = "no object " + rest + "\n";
				else target.SendMessage(words[words.Length - 1], null, SendMessageOptions.DontRequireReceiver);
				Frames(1);
				break;
			// Any third word other than "down" releases the key.
			case "key": Input.SetKey(Input.Code(words[1]), words[2] == "down"); Frames(1); break;
			case "mouse": Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0); Frames(1); break;
			// Takes a path, then Component.member, then a value: "set MasterVolume UISlider value"
			// is wrong, while "set MasterVolume UISlider.value 0.5" sets the slider.
			case "set": output = Set(string.Join(" ", words.Skip(1).Take(words.Length - 3)), words[words.Length - 2], words[words.Length - 1]); Frames(1); break;
			// Show runs no frame, so it reports the state left by the previous command.
			case "show": output = Show(rest); break;
			case "spawn": output = Spawn(rest); Frames(1); break;
			default: output = "unknown command " + command + "\n"; break;
		}
		// Reloading the same index adds no scene line, since only a changed index is reported.
		if (Application.loadedLevel != scene) output += "scene " + Application.loadedLevelName + "\n";
		return output;
	}

	static void Frames(int count)
	{
		// Checking quit inside the loop lets a frame that quits stop the remaining frames.
		for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame();
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same whatever the machine's locale.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>As NGUI's camera: only an active object with an enabled collider gets the event.</summary>
	static string Press(string path, string message, object value)
	{
		// The value is the message argument: true or false for press and release, null for click
		// and double, and the drag delta for drag.
		GameObject g = GameObject.Find(path);
		if (g == null) return "no object " + path + "\n";
		// Any one enabled collider on the object itself is enough; colliders on children are not
		// considered.
		if (!g.GetComponents<Collider>().Any(c => c.enabled)) return path + " has no enabled collider\n";
		g.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
		return "";
	}

	static string Spawn(string name)
	{
		// Only an inactive object with exactly this name can serve as a template, so an active
		// object of the same name is never copied.
		GameObject template = Engine.All().FirstOrDefault(g => g.name == name && !g.activeSelf);
		if (template == null) return "no inactive template " + name + "\n";
		GameObject copy = (GameObject)UnityEngine.Object.Instantiate(template);
		// The copy is parented beside the template before it is activated, so it starts life under
		// the same parent while the template stays hidden.
		copy.transform.parent = template.transform.parent;
		copy.SetActive(true);
		return "spawned " + copy.name + "\n";
	}

	static string Set(string path, string member, string text)
	{
		GameObject g = GameObject.Find(path);
		if (g == null) return "no object " + path + "\n";
		// Member must be written as Type.member; with no dot, parts[1] throws
		// IndexOutOfRangeException, which Main reports as a bad argument.
		string[] parts = member.Split('.');
		// Components are matched by simple type name and the first match wins.
		Component c = g.GetComponents<Component>().FirstOrDefault(x => x.GetType().Name == parts[0]);
		if (c == null) return path + " has no " + parts[0] + "\n";
		FieldInfo f = c.GetType().GetField(parts[1]);
		PropertyInfo p = c.GetType().GetProperty(parts[1]);
		// A public instance field takes precedence over a property of the same name.
		Type type = f != null ? f.FieldType : p != null ? p.PropertyType : null;
		if (type == null) return parts[0] + " has no " + parts[1] + "\n";
		// Enum names are parsed ignoring case; every other type goes through Convert, so a type it
		// cannot convert to throws InvalidCastException, which Main catches.
		object value = type.IsEnum ? Enum.Parse(type, text, true) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		if (f != null) f.SetValue(c, value); else p.SetValue(c, value);
		return "";
	}

	public static string Show(string path)
	{
		GameObject g = GameObject.Find(path);
		if (g == null) return "no object " + path + "\n";
		// The first line reads like "Play (active, tag Untagged)", followed by one line per
		// component.
		StringBuilder b = new StringBuilder(g.name + " (" + (g.activeSelf ? "active" : "inactive") + ", tag " + g.tag + ")\n");
		foreach (Component c in g.GetComponents<Component>())
		{
			b.Append("  " + c.GetType().Name + ":");
			foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public))
			{
				// Members declared on Component or Object themselves are left out, while those of
				// every derived type are listed.
				if (m.DeclaringType == typeof(Component) || m.DeclaringType == typeof(UnityEngine.Object)) continue;
				FieldInfo f = m as FieldInfo;
				PropertyInfo p = m as PropertyInfo;
				// Only fields and readable, non-indexed properties are shown, because an indexer
				// cannot be read without arguments.
				if (f == null && (p == null || !p.CanRead || p.GetIndexParameters().Length > 0)) continue;
				object v = f != null ? f.GetValue(c) : p.GetValue(c);
				Type t = f != null ? f.FieldType : p.PropertyType;
				if (v is UnityEngine.Object) v = ((UnityEngine.Object)v).name;
				else if (!(t.IsPrimitive || t.IsEnum || t == typeof(string) || (t.IsValueType && t.Namespace == "UnityEngine"))) continue;
				b.Append(" " + m.Name + "=" + Convert.ToString(v, CultureInfo.InvariantCulture));
			}
			b.Append("\n");
		}
		return b.ToString();
	}
}
