// The start: plays Unity's part for the game's scripts through the engine stand-in in stubs/. It
// lays each level's scripts as the scene would, reads one command a line on standard input, and
// runs frames only as the commands say.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// A child collider that its parent tool carries in the scene; a drag moves it too.
	/// </summary>
	public static readonly Dictionary<string, string> Children = new Dictionary<string, string> {
		{ "scene2tool1", "rect" },
		{ "scene2tool2Injection", "Injectionrect" }
	};

	/// <summary>
	/// The build's scene list: lays what the level's scene would hold and gives its name, which is
	/// also the name of its root object.
	/// </summary>
	public static string Build (int level)
	{
		string name = Lay (level);
		Console.WriteLine ("level " + level + " " + name);
		return name;
	}

	static string Lay (int level)
	{
		switch (level) {
		case 0:
			return Root ("Mainmenu", typeof (BVI_Mainmenu), typeof (Rating), typeof (LockInApps)).name;
		case 1:
			return Root ("Selection", typeof (BVI_SelectionScene)).name;
		case 2:
			BVI_Scene1 scene1 = Root ("Scene1", typeof (BVI_Scene1)).GetComponent<BVI_Scene1> ();
			scene1.sprWeightObj = GameObject.Find ("weightText");
			scene1.sprKgObj = GameObject.Find ("kgText");
			return "Scene1";
		case 3:
			Root ("Scene2", typeof (BVI_Scene2));
			GameObject.Find ("tk2dCamera").AddComponent<Zoom> ();
			GameObject.Find ("scene2tool1").AddComponent<Drag> ();
			return "Scene2";
		case 4:
			return Root ("FinalScene", typeof (FinalScene), typeof (Rating), typeof (FSCMainScript)).name;
		case 5:
			Root ("Store", typeof (SSTouchScript), typeof (SoomlaFoo)).GetComponent<SoomlaFoo> ().purchaseIDs = new[] { "remove_ads" };
			return "Store";
		case 6:
			return Root ("Story", typeof (storyScene)).name;
		case 7:
			return Root ("BedShowing", typeof (bedShowing)).name;
		}
		return "";
	}

	static GameObject Root (string name, params Type[] scripts)
	{
		GameObject root = new GameObject (name);
		foreach (Type script in scripts)
			root.AddComponent (script);
		return root;
	}
}

public static class Commands
{
	/// <summary>
	/// Runs one command; gives the line it prints, or null.
	/// </summary>
	public static string Execute (string line)
	{
		string[] words = Words (line);
		if (words.Length == 0 || words [0].StartsWith ("#"))
			return null;
		switch (words [0]) {
		case "wait":
			EngineHost.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			return null;
		case "tap":
			Tap (words);
			return null;
		case "key":
			EngineHost.PressKey (Enum.Parse<KeyCode> (words [1]));
			EngineHost.Frame ();
			return null;
		case "drag":
			Drag (GameObject.Find (words [1]), GameObject.Find (words [2]));
			return null;
		case "show":
			return Show (GameObject.Find (words [1]));
		}
		return "unknown command: " + line;
	}

	/// <summary>
	/// Splits on spaces; a name with spaces goes in double quotes.
	/// </summary>
	static string[] Words (string line)
	{
		return line.Trim ().Split ('"').SelectMany ((part, i) => i % 2 == 1 ? new[] { part } : part.Split (' ', StringSplitOptions.RemoveEmptyEntries)).ToArray ();
	}

	/// <summary>
	/// An enabled button sends its own message; where the scene would have set it and has not, the
	/// message given goes to the level's root object. A disabled button does nothing.
	/// </summary>
	static void Tap (string[] words)
	{
		tk2dButton button = GameObject.Find (words [1]).GetComponent<tk2dButton> ();
		bool wired = button.targetObject != null && !string.IsNullOrEmpty (button.messageName);
		if (button.Press () && !wired && words.Length > 2) {
			GameObject root = GameObject.Find (Application.loadedLevelName);
			if (words.Length > 3)
				root.SendMessage (words [2], int.TryParse (words [3], out int number) ? number : (object)float.Parse (words [3], CultureInfo.InvariantCulture));
			else
				root.SendMessage (words [2]);
		}
		EngineHost.Frame ();
	}

	static void Drag (GameObject item, GameObject onto)
	{
		GameObject child = Levels.Children.TryGetValue (item.name, out string childName) ? GameObject.Find (childName) : null;
		Vector3 childWas = child == null ? new Vector3 () : child.transform.position;
		EngineHost.MoveMouse (Camera.main.WorldToScreenPoint (item.transform.position));
		EngineHost.PressMouse (true);
		item.SendMessage ("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
		EngineHost.MoveMouse (Camera.main.WorldToScreenPoint (onto.transform.position));
		item.SendMessage ("OnMouseDrag", null, SendMessageOptions.DontRequireReceiver);
		if (child != null)
			child.transform.position = item.transform.position;
		EngineHost.Frame ();
		EngineHost.PressMouse (false);
		item.SendMessage ("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
		if (child != null)
			child.transform.position = childWas;
		EngineHost.Frame ();
	}

	static string Show (GameObject o)
	{
		List<string> parts = new List<string> { o.name + ":", "pos " + o.transform.position, "scale " + o.transform.localScale, "rot " + o.transform.rotation.eulerAngles };
		parts.AddRange (o.GetComponents<Renderer> ().Select (r => "shown " + r.enabled));
		parts.AddRange (o.GetComponents<tk2dSprite> ().Select (s => "sprite \"" + s.spriteName + "\" alpha " + s.color.a));
		parts.AddRange (o.GetComponents<tk2dTextMesh> ().Select (t => "text \"" + t.text + "\""));
		parts.AddRange (o.GetComponents<tk2dButton> ().Select (b => "button " + (b.enabled ? "on" : "off")));
		parts.AddRange (o.GetComponents<AudioSource> ().Select (a => "played " + a.isPlaying));
		parts.AddRange (o.GetComponents<tk2dCamera> ().Select (c => "zoom " + c.ZoomFactor));
		return string.Join (" ", parts);
	}
}

public static class Program
{
	public static void Main ()
	{
		EngineHost.LevelBuilder = Levels.Build;
		Application.LoadLevel (0);
		EngineHost.Frame ();
		for (string line; !EngineHost.HasQuit && (line = Console.ReadLine ()) != null;) {
			string output = Commands.Execute (line);
			if (output != null)
				Console.WriteLine (output);
		}
	}
}
