// Stand-in for the Unity engine's scene objects and components: a plain stand-in with no rendering
// and no physics. GameObject.Find stands in for the scene file Unity would load: a name it does not
// find is made on the spot. Only the members the game's scripts use, written for this build.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// As in Unity, a destroyed object compares equal to null.
		/// </summary>
		public static bool operator == (Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed;
			bool bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Object o && this == o;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// A component goes at once and its OnDestroy is called; an object goes with its components.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj == null)
				return;
			obj.destroyed = true;
			if (obj is GameObject go) {
				EngineHost.objects.Remove (go);
				foreach (Component c in go.components.ToArray ())
					Destroy (c);
			} else if (obj is Component component) {
				component.gameObject.components.Remove (component);
				if (component is MonoBehaviour)
					EngineHost.Call (component, "OnDestroy", false, null);
			}
		}

		public static void DontDestroyOnLoad (Object target)
		{
			if (target is GameObject go)
				go.keptOnLoad = true;
			else if (target is Component c)
				c.gameObject.keptOnLoad = true;
		}

		/// <summary>
		/// The first component of that type on an active object, or null.
		/// </summary>
		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject o in EngineHost.objects.Where (o => o.activeSelf))
				foreach (Component c in o.components)
					if (type.IsInstanceOfType (c))
						return c;
			return null;
		}

		/// <summary>
		/// The copy has components of the same types as the original, made new.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in original.components)
				if (!(c is Transform))
					copy.AddComponent (c.GetType ());
			return copy;
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keptOnLoad;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			EngineHost.objects.Add (this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf {
			get { return active; }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		/// <summary>
		/// The first active object of that name. Where there is none, one is made, 10 units to the
		/// right of the one made before it since the level loaded, so no two colliders touch.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject o in EngineHost.objects)
				if (o.active && o.name == name)
					return o;
			GameObject made = new GameObject (name);
			made.transform.position = new Vector3 (10f * ++EngineHost.madeSinceLoad, 0f, 0f);
			return made;
		}

		/// <summary>
		/// A missing engine or toolkit part is added, as the scene would hold it; a missing script
		/// gives null.
		/// </summary>
		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			Type type = typeof (T);
			if (typeof (MonoBehaviour).IsAssignableFrom (type))
				return default (T);
			if (type == typeof (Renderer))
				type = typeof (MeshRenderer);
			else if (type == typeof (Collider))
				type = typeof (BoxCollider);
			return (T)(object)AddComponent (type);
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public void SendMessage (string methodName)
		{
			Send (methodName, false, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage (string methodName, object value)
		{
			Send (methodName, true, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			Send (methodName, value != null, value, options);
		}

		void Send (string methodName, bool hasValue, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour && !c.destroyed)
					received |= EngineHost.Call (c, methodName, hasValue, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject == null ? null : gameObject.name; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>
	/// The stand-in has no parenting, so localPosition is the same as position.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);

		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs the routine at once up to its first yield; the engine's frames resume it.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			EngineHost.Start (this, routine);
			return new Coroutine ();
		}

		public void StopCoroutine (IEnumerator routine)
		{
			EngineHost.Stop (routine);
		}

		public void Invoke (string methodName, float time)
		{
			EngineHost.Schedule (this, methodName, time, 0f);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			EngineHost.Schedule (this, methodName, time, repeatRate);
		}

		public void CancelInvoke (string methodName)
		{
			EngineHost.Cancel (this, methodName);
		}
	}

	public class Coroutine
	{
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame : YieldInstruction
	{
	}

	public abstract class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public Material material = new Material ();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		public Color color = new Color (1f, 1f, 1f);
	}

	public abstract class Collider : Component
	{
		public abstract Bounds bounds { get; }
	}

	/// <summary>
	/// Its bounds stand on the object's position plus center, its size scaled by localScale.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1f, 1f, 1f);

		public override Bounds bounds {
			get {
				Vector3 scale = transform.localScale;
				return new Bounds (transform.position + center, new Vector3 (Math.Abs (size.x * scale.x), Math.Abs (size.y * scale.y), Math.Abs (size.z * scale.z)));
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}
	}

	/// <summary>
	/// World (x, y) maps to screen (x * 100 + width / 2, y * 100 + height / 2); z is unchanged.
	/// </summary>
	public class Camera : Behaviour
	{
		public static Camera main {
			get { return GameObject.Find ("Main Camera").GetComponent<Camera> (); }
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return new Vector3 ((position.x - Screen.width / 2f) / 100f, (position.y - Screen.height / 2f) / 100f, position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			return new Vector3 (position.x * 100f + Screen.width / 2f, position.y * 100f + Screen.height / 2f, position.z);
		}
	}

	public class Sprite : Object
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponentAttribute : Attribute
	{
		public RequireComponentAttribute (Type requiredComponent)
		{
		}
	}
}

namespace UnityEngine.UI
{
	// BVI_Mainmenu names this namespace in a using; none of its types are called.
	internal static class Namespace
	{
	}
}
