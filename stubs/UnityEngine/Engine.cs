// Stand-in for the Unity engine's player loop and its static services (Time, Application, Screen,
// Input, PlayerPrefs, Cursor, Debug, Texture2D, WWW): a plain stand-in with no renderer, no window and
// no network. EngineHost is the host-facing part that plays Unity's own role: it runs frames, loads
// levels through a builder the host sets, and puts the engine back as at launch.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class EngineHost
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public int afterFrame = -1;
		}

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
		}

		const double Early = 1e-6;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static int madeSinceLoad;
		internal static double time;
		internal static int pendingLevel = -1;
		static int frameCount;
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<Invocation> invocations = new List<Invocation> ();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]> ();

		/// <summary>
		/// Lays the scripts of the level with that index and gives the level's name.
		/// </summary>
		public static Func<int, string> LevelBuilder;

		/// <summary>
		/// Set by Application.Quit.
		/// </summary>
		public static bool HasQuit { get; internal set; }

		/// <summary>
		/// The last URL given to Application.OpenURL.
		/// </summary>
		public static string OpenedURL { get; internal set; }

		/// <summary>
		/// One frame: Start on new behaviours, Update, the coroutines and invokes that are due, a
		/// pending level load, then the clock moves on by Time.deltaTime.
		/// </summary>
		public static void Frame ()
		{
			foreach (Behaviour b in Behaviours ())
				if (!b.started && b.enabled && Alive (b)) {
					b.started = true;
					Call (b, "Start", false, null);
				}
			foreach (Behaviour b in Behaviours ())
				if (b.started && b.enabled && Alive (b) && b.gameObject.activeSelf)
					Call (b, "Update", false, null);
			foreach (Routine r in routines.ToArray ())
				if (r.afterFrame < 0 ? r.due <= time + Early : frameCount > r.afterFrame)
					Resume (r);
			foreach (Invocation i in invocations.ToArray ()) {
				if (!invocations.Contains (i) || i.due > time + Early)
					continue;
				if (i.rate > 0f && Alive (i.owner))
					i.due += i.rate;
				else
					invocations.Remove (i);
				if (Alive (i.owner))
					Call (i.owner, i.method, false, null);
			}
			Input.Clear ();
			if (pendingLevel >= 0)
				Load ();
			frameCount++;
			time = frameCount / 60.0;
		}

		/// <summary>
		/// Runs frames for that much game time.
		/// </summary>
		public static void Run (float seconds)
		{
			for (int n = (int)Math.Round (seconds / Time.deltaTime); n > 0 && !HasQuit; n--)
				Frame ();
		}

		/// <summary>
		/// Puts the engine back as at launch: no objects, time 0, no prefs, no input.
		/// </summary>
		public static void Reset ()
		{
			foreach (GameObject o in objects) {
				o.destroyed = true;
				foreach (Component c in o.components)
					c.destroyed = true;
			}
			objects.Clear ();
			routines.Clear ();
			invocations.Clear ();
			PlayerPrefs.values.Clear ();
			Input.Clear ();
			Input.mousePosition = new Vector3 ();
			Cursor.visible = true;
			time = 0;
			frameCount = 0;
			madeSinceLoad = 0;
			pendingLevel = -1;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			LevelBuilder = null;
			HasQuit = false;
			OpenedURL = null;
		}

		public static void PressKey (KeyCode key)
		{
			Input.keyDown = key;
		}

		public static void MoveMouse (Vector3 screenPosition)
		{
			Input.mousePosition = screenPosition;
		}

		/// <summary>
		/// The left button goes down (true) or up (false) in the next frame.
		/// </summary>
		public static void PressMouse (bool down)
		{
			Input.mouseDown = down;
			Input.mouseUp = !down;
		}

		static IEnumerable<Behaviour> Behaviours ()
		{
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<Behaviour> ().ToArray ();
		}

		static bool Alive (Component c)
		{
			return !c.destroyed && !c.gameObject.destroyed;
		}

		static void Load ()
		{
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject o in objects.ToArray ())
				if (!o.keptOnLoad)
					Object.Destroy (o);
			madeSinceLoad = 0;
			Application.loadedLevel = level;
			Application.loadedLevelName = LevelBuilder == null ? "" : LevelBuilder (level);
		}

		/// <summary>
		/// Calls the named method, public or private, with no argument or the one given. False where
		/// the target has no such method.
		/// </summary>
		internal static bool Call (object target, string name, bool hasValue, object value)
		{
			Type type = target.GetType ();
			if (!methods.TryGetValue ((type, name), out MethodInfo[] found))
				methods [(type, name)] = found = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where (m => m.Name == name && m.GetParameters ().Length <= 1).OrderBy (m => m.GetParameters ().Length).ToArray ();
			MethodInfo method = found.FirstOrDefault (m => m.GetParameters ().Length == (hasValue ? 1 : 0)) ?? found.FirstOrDefault (m => m.GetParameters ().Length == 0);
			if (method == null)
				return false;
			object[] args = null;
			if (method.GetParameters ().Length == 1) {
				Type parameter = method.GetParameters () [0].ParameterType;
				args = new[] { value == null || parameter.IsInstanceOfType (value) ? value : Convert.ChangeType (value, parameter) };
			}
			try {
				method.Invoke (target, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
			return true;
		}

		internal static void Start (MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add (r);
			Resume (r);
		}

		internal static void Stop (IEnumerator body)
		{
			routines.RemoveAll (r => r.body == body);
		}

		static void Resume (Routine r)
		{
			if (!Alive (r.owner) || !routines.Contains (r) || !r.body.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			if (r.body.Current is WaitForSeconds wait) {
				r.due = time + wait.seconds;
				r.afterFrame = -1;
			} else
				r.afterFrame = frameCount;
		}

		internal static void Schedule (MonoBehaviour owner, string method, float delay, float rate)
		{
			invocations.Add (new Invocation { owner = owner, method = method, due = time + delay, rate = rate });
		}

		internal static void Cancel (MonoBehaviour owner, string method)
		{
			invocations.RemoveAll (i => i.owner == owner && i.method == method);
		}
	}

	public static class Time
	{
		public static float time {
			get { return (float)EngineHost.time; }
		}

		public static float deltaTime {
			get { return 1f / 60f; }
		}
	}

	public static class Screen
	{
		public static int width {
			get { return 480; }
		}

		public static int height {
			get { return 800; }
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>
		/// A folder under the system's temp folder, made where missing.
		/// </summary>
		public static string persistentDataPath {
			get { return Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), "engine-standin-data")).FullName; }
		}

		/// <summary>
		/// Takes effect at the end of the current frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			EngineHost.pendingLevel = index;
		}

		public static void Quit ()
		{
			EngineHost.HasQuit = true;
		}

		/// <summary>
		/// There is no browser: the URL is kept and written to the console.
		/// </summary>
		public static void OpenURL (string url)
		{
			EngineHost.OpenedURL = url;
			Console.WriteLine ("OpenURL: " + url);
		}

		/// <summary>
		/// No renderer is rebuilt: the file is a blank PNG of the screen's size.
		/// </summary>
		public static void CaptureScreenshot (string filename)
		{
			File.WriteAllBytes (Path.Combine (persistentDataPath, filename), new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false).EncodeToPNG ());
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		internal static KeyCode? keyDown;
		internal static bool mouseDown, mouseUp;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown (KeyCode key)
		{
			return keyDown == key;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && mouseUp;
		}

		internal static void Clear ()
		{
			keyDown = null;
			mouseDown = mouseUp = false;
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out object value) && value is int i ? i : 0;
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum TextureFormat
	{
		RGB24
	}

	/// <summary>
	/// Nothing is drawn, so its pixels stay blank (black).
	/// </summary>
	public class Texture2D : Object
	{
		public readonly int width, height;
		public readonly TextureFormat format;
		public readonly bool mipmap;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			this.format = format;
			this.mipmap = mipmap;
		}

		public void ReadPixels (Rect source, int destX, int destY)
		{
		}

		public void Apply ()
		{
		}

		public byte[] EncodeToPNG ()
		{
			MemoryStream rows = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (rows, CompressionLevel.Optimal, true))
				for (int y = 0; y < height; y++)
					z.Write (new byte[1 + width * 3]);
			byte[] header = new byte[13];
			WriteBigEndian (header, 0, width);
			WriteBigEndian (header, 4, height);
			header [8] = 8;
			header [9] = 2;
			MemoryStream png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			WriteChunk (png, "IHDR", header);
			WriteChunk (png, "IDAT", rows.ToArray ());
			WriteChunk (png, "IEND", new byte[0]);
			return png.ToArray ();
		}

		static void WriteBigEndian (byte[] to, int at, int value)
		{
			to [at] = (byte)(value >> 24);
			to [at + 1] = (byte)(value >> 16);
			to [at + 2] = (byte)(value >> 8);
			to [at + 3] = (byte)value;
		}

		static void WriteChunk (Stream png, string type, byte[] data)
		{
			byte[] body = System.Text.Encoding.ASCII.GetBytes (type).Concat (data).ToArray ();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body) {
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			byte[] number = new byte[4];
			WriteBigEndian (number, 0, data.Length);
			png.Write (number);
			png.Write (body);
			WriteBigEndian (number, 0, (int)~crc);
			png.Write (number);
		}
	}

	/// <summary>
	/// Keeps its fields; nothing is sent.
	/// </summary>
	public class WWWForm
	{
		public readonly Dictionary<string, object> fields = new Dictionary<string, object> ();

		public void AddBinaryData (string fieldName, byte[] contents, string fileName)
		{
			fields [fieldName] = contents;
		}

		public void AddField (string fieldName, string value)
		{
			fields [fieldName] = value;
		}
	}

	public class WWW
	{
		/// <summary>
		/// URL-escapes the text, a space as "+".
		/// </summary>
		public static string EscapeURL (string s)
		{
			return WebUtility.UrlEncode (s);
		}
	}
}
