// Plays Unity's part for the scripts of src/: builds the scene in code, fills the fields that Unity's
// inspector would fill, then reads one command a line from standard input (see README.md), runs the
// frames and prints each text that changed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Keeps two snapshots between commands: the last printed text of each Text and the last printed
/// clipboard. With them, each command's output lists only what it changed.
/// </summary>
internal static class Program
{
	/// <summary>
	/// Keyed by component. A Text seen for the first time is printed only when its text is not
	/// empty.
	/// </summary>
	private static readonly Dictionary<Text, string> shownTexts = new Dictionary<Text, string>();
	private static string shownClipboard = "";

	private static void Main()
	{
		// Invariant culture on the default and the current thread. float.Parse then reads "mouse
		// 12.5 40" with a point, and numbers joined into printed lines use a point on any machine.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		// UTF-8 without a byte order mark, so the output starts with the first printed line and
		// not with marker bytes.
		Console.InputEncoding = new UTF8Encoding(false);
		Console.OutputEncoding = new UTF8Encoding(false);
		BuildScene();
		FillFields();
		// A first frame before any command runs Awake and Start of every active script, and the
		// texts they set are printed once.
		RunFrames(1);
		PrintChangedTexts();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Everything from '#' on is dropped, so "click Kdbtn # zoom" becomes "click Kdbtn".
			// Lines left blank are skipped.
			int comment = line.IndexOf('#');
			line = (comment < 0 ? line : line.Substring(0, comment)).Trim();
			if (line == "") { continue; }
			// Splits only at the first space: "type Inpfld a b" gives the verb "type" and the rest
			// "Inpfld a b".
			string[] words = line.Split(new[] { ' ' }, 2);
			string rest = words.Length > 1 ? words[1].Trim() : "";
			// Run gives 0 when the named object is missing, so then no frame runs.
			RunFrames(Run(words[0], rest));
			PrintChangedTexts();
		}
	}

	/// <summary>
	/// A null tag keeps "Untagged". SetParent with false keeps the zero local position, so a child
	/// sits at its parent's place. Components are added in argument order, which is the order
	/// GetComponent searches and the player loop starts them in.
	/// </summary>
	private static GameObject Make(string name, string tag, GameObject parent, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if (tag != null) { go.tag = tag; }
		if (parent != null) { go.transform.SetParent(parent.transform, false); }
		foreach (Type type in components) { go.AddComponent(type); }
		return go;
	}

	/// <summary>The scene, in this order, so that every script's Start runs before Startmen's hides the panels.</summary>
	private static void BuildScene()
	{
		// The camera sits 220 units out along -z with no rotation, so it looks along +z at Earth3,
		// whose sphere of radius 98 is centred at the origin.
		Make("Main Camera", "MainCamera", null, typeof(Camera), typeof(AudioSource), typeof(Gamencl)).transform.position = new Vector3(0, 0, -220);
		Make("Earth3", null, null, typeof(SphereCollider), typeof(SphereRotator), typeof(Kaitenhm), typeof(EarthTurn), typeof(Objmv))
			.GetComponent<SphereCollider>().radius = 98;
		Make("Earthcp", null, null, typeof(Renderer)).transform.position = new Vector3(2000, 2000, 0);
		for (int n = 0; n <= 15; n++)
		{
			// Sixteen labels, Dekigoto0 to Dekigoto15, are all tagged Dek and start at x -1000,
			// away from the sphere.
			GameObject label = Make("Dekigoto" + n, "Dek", null, typeof(BoxCollider), typeof(Renderer), typeof(Distance));
			label.transform.position = new Vector3(-1000, 0, 0);
			Make("MainText" + n, null, label, typeof(TextMeshPro));
			Make("SubText" + n, null, label, typeof(TextMeshPro));
		}
		foreach (string name in new[] { "StmText", "SpText", "TopText", "buttonText" }) { Make(name, null, null, typeof(Text)); }
		foreach (string name in new[] { "rtitle", "Seiza", "redmr", "asuta", "Mdrnenbtn", "Modorumin" }) { Make(name, null, null); }
		Make("Inpbtn", "Bton", null);
		Make("Ksmoji", "Bton", null);
		Make("WtDropdown", "Bton", null, typeof(Dropdown));
		// NenText is a child of Nenback, so deactivating Nenback also hides NenText from Find and
		// from the player loop.
		Make("NenText", null, Make("Nenback", null, null), typeof(Text));
		Make("Yomibtn", null, null, typeof(Read));
		Make("Hyojiname", null, null, typeof(Hyojiname));
		Make("Esyuku", null, null, typeof(Esyuku));
		Make("Kdbtn", "Bton", null, typeof(Kakudai));
		Make("Skbtn", "Bton", null, typeof(Syukusyo));
		Make("KsDropdown", "Bton", null, typeof(Dropdown), typeof(AudioSource), typeof(Kensaku));
		Make("Syuseibtn", "Bton", null, typeof(AudioSource), typeof(Syusei));
		Make("Cancel2", "Bton", null, typeof(AudioSource), typeof(Canc2));
		Make("Csnselbtn", null, null, typeof(Cansel));
		Make("Jidaiobi", null, null, typeof(Jobiiti), typeof(Jidaimv)).transform.position = new Vector3(0, -288, 0);
		Make("CJidaiobi", null, null, typeof(CJobiiti), typeof(CJidaimv)).transform.position = new Vector3(0, -288, 0);
		foreach (Type type in new[] { typeof(Susumu1), typeof(Susumu500), typeof(Modoru1), typeof(Modoru500) }) { Make(type.Name, null, null, typeof(AudioSource), type); }
		Make("Susumumax", null, null, typeof(Susummax));
		// Everything made under Paneln leaves activeInHierarchy when the panel is deactivated. One
		// SetActive(false) then stops all their Updates and hides them from Find.
		GameObject panel = Make("Paneln", null, null);
		foreach (Type type in new[] { typeof(Fontsps), typeof(Fontsms), typeof(Defort), typeof(Habakk), typeof(Habass), typeof(Ifclk), typeof(Ifclk2) }) { Make(type.Name, null, panel, type); }
		Make("DDkesu", null, panel, typeof(Ddkesu));
		Make("Janru", null, panel, typeof(Dropdown), typeof(Janru));
		Make("Inpfld", null, panel, typeof(InputField), typeof(Inpfld));
		Make("Hjsnen", null, panel, typeof(TMP_InputField), typeof(Hjsneninp), typeof(Textscript));
		Make("Hjenen", null, panel, typeof(TMP_InputField), typeof(Hjeneninp));
		Make("TNminp", null, panel, typeof(TMP_InputField), typeof(Tkninp));
		Make("InputFieldnen", null, panel, typeof(TMP_InputField), typeof(Inpok));
		Make("Dropdownsk", null, panel, typeof(Dropdown));
		Make("NcDropdown", null, panel, typeof(Dropdown));
		foreach (Type type in new[] { typeof(Arawaru), typeof(Allkesu), typeof(Tshyoji), typeof(Etsmall) }) { Make(type.Name, null, null, type); }
		// Made last because the player loop starts scripts in the order their objects were
		// created.
		Make("Startmen", null, null, typeof(Startmen));
	}

	/// <summary>
	/// Keeps the MonoBehaviours whose class is in Startmen's assembly. Components from any other
	/// assembly are neither filled nor called.
	/// </summary>
	private static IEnumerable<MonoBehaviour> Scripts(GameObject go)
	{
		return go.GetComponents(typeof(MonoBehaviour)).Cast<MonoBehaviour>().Where(s => s.GetType().Assembly == typeof(Startmen).Assembly);
	}

	/// <summary>
	/// Searches inactive objects too but prefers an active one of that name. Gives null when no
	/// object has the name.
	/// </summary>
	private static GameObject FindAny(string name)
	{
		GameObject[] all = Object.FindObjectsOfType(typeof(GameObject), true).Cast<GameObject>().Where(g => g.name == name).ToArray();
		return all.FirstOrDefault(g => g.activeInHierarchy) ?? all.FirstOrDefault();
	}

	/// <summary>What the inspector would fill: a field gets the component of the object of its name, else its own object's.</summary>
	private static void FillFields()
	{
		// Field names whose object has another name: field TptText is filled from TopText, and
		// dropDown from Janru.
		Dictionary<string, string> objectOf = new Dictionary<string, string> { { "TptText", "TopText" }, { "dropDown", "Janru" } };
		foreach (GameObject go in Object.FindObjectsOfType(typeof(GameObject), true).Cast<GameObject>())
		{
			foreach (MonoBehaviour script in Scripts(go))
			{
				foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					// Fields already set are kept. Value-type fields never read as null, so they
					// are skipped here as well.
					if (field.GetValue(script) != null) { continue; }
					if (field.FieldType == typeof(AudioClip))
					{
						// Each empty AudioClip field gets its own clip, named after the field.
						field.SetValue(script, new AudioClip { name = field.Name });
						continue;
					}
					// Only Component fields go on. GameObject, string and other fields stay null.
					if (!typeof(Component).IsAssignableFrom(field.FieldType)) { continue; }
					GameObject named = FindAny(objectOf.ContainsKey(field.Name) ? objectOf[field.Name] : field.Name);
					// Takes the first component of the field's type on the named object, else on
					// the script's own object, else null.
					Component component = named?.GetComponents(field.FieldType).FirstOrDefault() ?? go.GetComponents(field.FieldType).FirstOrDefault();
					field.SetValue(script, component);
				}
			}
		}
	}

	/// <summary>Runs the frames, and more while an async void method is running (up to 10 s).</summary>
	private static void RunFrames(int count)
	{
		// With count 0 no frame runs and running stays false, so the wait below is skipped too.
		bool running = false;
		for (int i = 0; i < count; i++) { running = PlayerLoop.RunFrame(); }
		Stopwatch watch = Stopwatch.StartNew();
		// While an async void method is pending, frames keep running a millisecond apart. This
		// stops when it ends or after 10 seconds of wall time.
		while (running && watch.Elapsed.TotalSeconds < 10)
		{
			Thread.Sleep(1);
			running = PlayerLoop.RunFrame();
		}
	}

	private static string OneLine(string text)
	{
		// CRLF is replaced before LF, so each line break of either kind becomes one two-character
		// \n marker.
		return text.Replace("\r\n", "\\n").Replace("\n", "\\n");
	}

	private static void PrintChangedTexts()
	{
		foreach (Text text in Object.FindObjectsOfType(typeof(Text), true).Cast<Text>())
		{
			string shown;
			// A known Text prints when its text differs from the one last seen, and a new one
			// prints only when not empty. Its text is recorded either way.
			if (shownTexts.TryGetValue(text, out shown) ? shown != text.text : text.text != "")
			{
				Console.WriteLine(text.gameObject.name + ": " + OneLine(text.text));
			}
			shownTexts[text] = text.text;
		}
		if (GUIUtility.systemCopyBuffer != shownClipboard)
		{
			shownClipboard = GUIUtility.systemCopyBuffer;
			Console.WriteLine("clipboard: " + shownClipboard);
		}
	}

	/// <summary>
	/// Invokes every matching method on each of the object's scripts: public, void, declared on the
	/// script's own class, not a property accessor, and accepted by the predicate. One that throws
	/// is reported and the rest still run.
	/// </summary>
	private static void Call(GameObject go, Func<MethodInfo, bool> takes, params object[] arguments)
	{
		foreach (MonoBehaviour script in Scripts(go))
		{
			foreach (MethodInfo method in script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				if (method.ReturnType == typeof(void) && !method.IsSpecialName && takes(method))
				{
					Invoke(() => method.Invoke(script, arguments));
				}
			}
		}
	}

	private static void Invoke(Action action)
	{
		try
		{
			action();
		}
		catch (Exception e)
		{
			// Reflection wraps the script's exception in TargetInvocationException, so the inner
			// one is written. Errors go to standard error, leaving standard output to the texts.
			Console.Error.WriteLine(e is TargetInvocationException ? e.InnerException : e);
		}
	}

	private static void Send<T>(GameObject go, Action<T> handler)
	{
		foreach (T target in go.GetComponents(typeof(T)).OfType<T>())
		{
			Invoke(() => handler(target));
		}
	}

	private static bool Takes(MethodInfo method, params Type[] types)
	{
		// Parameter types must match exactly and in order. With no types given, only parameterless
		// methods match.
		return method.GetParameters().Select(p => p.ParameterType).SequenceEqual(types);
	}

	/// <summary>Does what Unity would do for one command; gives the number of frames to run (none after "no NAME").</summary>
	private static int Run(string verb, string rest)
	{
		string[] words = rest.Split(' ');
		// Built before the command moves the pointer, so a drag begins at the old position.
		PointerEventData pointer = new PointerEventData { position = Input.mousePosition };
		switch (verb)
		{
			case "mouse":
				Input.MovePointer(float.Parse(words[0]), float.Parse(words[1]));
				return 1;
			case "down":
				// PressButton sets "down" for the one frame that follows, and EndFrame then clears
				// it. GetMouseButtonDown is therefore true in exactly that frame.
				Input.PressButton(int.Parse(rest));
				return 1;
			case "up":
				Input.ReleaseButton(int.Parse(rest));
				return 1;
			case "frames":
				// "frames 30" runs 30 frames, one second at the fixed step of 1/30.
				return int.Parse(rest);
			case "tag":
				Console.WriteLine("tag " + rest + ": " + string.Join(", ", GameObject.FindGameObjectsWithTag(rest).Select(g => g.name)));
				return 1;
			case "show":
				GameObject shown = FindAny(rest);
				Console.WriteLine(shown == null ? "no " + rest : "show " + Describe(shown));
				// show finds inactive objects too. The verbs below use GameObject.Find and see
				// only active ones.
				return shown == null ? 0 : 1;
		}
		// For type, select and drag, the name is the first word. For the other verbs it is the
		// whole rest, so the name may contain spaces.
		string name = verb == "type" || verb == "select" || verb == "drag" ? words[0] : rest;
		GameObject go = GameObject.Find(name);
		if (go == null)
		{
			Console.WriteLine("no " + name);
			return 0;
		}
		switch (verb)
		{
			case "enter":
				Send<IPointerEnterHandler>(go, h => h.OnPointerEnter(pointer));
				break;
			case "exit":
				Send<IPointerExitHandler>(go, h => h.OnPointerExit(pointer));
				break;
			case "click":
				Send<IPointerClickHandler>(go, h => h.OnPointerClick(pointer));
				// Input fields get only the pointer event. On any other object, each public
				// parameterless void method of its scripts is also called.
				if (go.GetComponent<InputField>() == null && go.GetComponent<TMP_InputField>() == null) { Call(go, m => Takes(m)); }
				break;
			case "type":
				// rest begins with the name, so this is what follows it: "type Inpfld 1600" sets
				// the text "1600".
				string typed = rest.Substring(name.Length).Trim();
				if (go.GetComponent<InputField>() != null) { go.GetComponent<InputField>().text = typed; }
				if (go.GetComponent<TMP_InputField>() != null) { go.GetComponent<TMP_InputField>().text = typed; }
				Call(go, m => Takes(m));
				break;
			case "select":
				Dropdown dropdown = go.GetComponent<Dropdown>();
				// "select Janru 2" sets value 2. It then calls the methods taking an int with 2
				// and the methods taking a Dropdown with the dropdown.
				dropdown.value = int.Parse(words[1]);
				Call(go, m => Takes(m, typeof(int)), dropdown.value);
				Call(go, m => Takes(m, typeof(Dropdown)), dropdown);
				break;
			case "drag":
				Send<IBeginDragHandler>(go, h => h.OnBeginDrag(pointer));
				// Begin and drag happen in the same frame, with no end-drag. "drag Earth3 500 300"
				// begins at the old pointer and drags at (500, 300).
				Input.MovePointer(float.Parse(words[1]), float.Parse(words[2]));
				PointerEventData moved = new PointerEventData { position = Input.mousePosition };
				Send<IDragHandler>(go, h => h.OnDrag(moved));
				break;
			default:
				// An unknown verb is reported only if its name was found. Otherwise "no NAME" is
				// printed and 0 is returned.
				Console.WriteLine("unknown command: " + verb);
				break;
		}
		return 1;
	}

	/// <summary>The active flag, position, local Euler angles and what the components hold.</summary>
	private static string Describe(GameObject go)
	{
		StringBuilder line = new StringBuilder(go.name + ": active=" + go.activeInHierarchy + " position=" + go.transform.position + " angles=" + go.transform.localEulerAngles);
		foreach (Component component in go.GetComponents(typeof(Component)))
		{
			Text text = component as Text;
			InputField field = component as InputField;
			TMP_InputField tmpField = component as TMP_InputField;
			TextMeshPro tmp = component as TextMeshPro;
			Dropdown dropdown = component as Dropdown;
			Renderer renderer = component as Renderer;
			// Only Text values go through OneLine. The other texts are printed as they are.
			if (text != null) { line.Append(" text=\"" + OneLine(text.text) + "\""); }
			if (field != null) { line.Append(" text=\"" + field.text + "\""); }
			if (tmpField != null) { line.Append(" text=\"" + tmpField.text + "\""); }
			if (tmp != null) { line.Append(" text=\"" + tmp.text + "\" fontSize=" + tmp.fontSize + " spacing=" + tmp.characterSpacing); }
			if (dropdown != null) { line.Append(" value=" + dropdown.value + " options=[" + string.Join(" | ", dropdown.options.Select(o => o.text)) + "]"); }
			if (renderer != null) { line.Append(" alpha=" + renderer.material.color.a); }
		}
		return line.ToString();
	}
}
