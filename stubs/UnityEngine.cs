// Stand-in for the Unity engine (UnityEngine): not a rebuild of Unity, only the types and members
// that the game's scripts, the example host and the tests call, and the player loop that the host
// drives frame by frame. Nothing is drawn: GUI labels are kept as text and output is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// <summary>False when this object or a parent is inactive.</summary>
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Finds active objects only, as the engine does.</summary>
		public static GameObject Find(string name)
		{
			return PlayerLoop.objects.Find(found => found.name == name && found.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>Calls Awake on a new behaviour at once.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				PlayerLoop.Call(behaviour, "Awake");
			return component;
		}

		/// <summary>Calls methodName on each behaviour of this object that has it; nothing where none has.</summary>
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
				PlayerLoop.Call(behaviour, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>Positions add up through the parents; scale and rotation are kept but move nothing.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		public Transform parent;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;

		/// <summary>The pixelInset moved by the transform's position in viewport units.</summary>
		public Rect GetScreenRect()
		{
			Vector3 at = transform.position;
			return new Rect(pixelInset.x + at.x * Screen.width, pixelInset.y + at.y * Screen.height, pixelInset.width, pixelInset.height);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.Schedule(this, methodName, null, time);
		}

		public void CancelInvoke(string methodName)
		{
			PlayerLoop.later.RemoveAll(pending => pending.behaviour == this && pending.method == methodName);
		}

		/// <summary>Runs the routine to its first yield at once; WaitForSeconds and null resume it on later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Step(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class Texture : Object
	{
	}

	public enum FontStyle
	{
		Normal,
		Bold
	}

	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
	}

	public struct Matrix4x4
	{
	}

	/// <summary>Labels are not drawn: their text is kept for the host.</summary>
	public static class GUI
	{
		public static Color contentColor;
		public static Matrix4x4 matrix;

		public static void Label(Rect position, string text, GUIStyle style)
		{
			PlayerLoop.labels.Add(text);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
	}

	/// <summary>A tap from the host: the button goes down on one frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition { get { return PlayerLoop.mousePosition; } }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && PlayerLoop.frame == PlayerLoop.pressFrame;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame; the last call of a frame wins.</summary>
		public static void LoadLevel(string name)
		{
			PlayerLoop.levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}

		/// <summary>No level is streamed over the web, so every level is fully there.</summary>
		public static float GetStreamProgressForLevel(string levelName)
		{
			return 1;
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static IEnumerable<KeyValuePair<string, object>> all { get { return saved; } }

		public static int GetInt(string key)
		{
			return saved.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static float GetFloat(string key)
		{
			return saved.TryGetValue(key, out object value) && value is float number ? number : 0;
		}

		public static string GetString(string key)
		{
			return saved.TryGetValue(key, out object value) && value is string text ? text : "";
		}

		public static void SetInt(string key, int value) { saved[key] = value; }
		public static void SetFloat(string key, float value) { saved[key] = value; }
		public static void SetString(string key, string value) { saved[key] = value; }

		public static bool HasKey(string key)
		{
			return saved.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>The Android activity is a device part: each call is printed.</summary>
	public class AndroidJavaClass : IDisposable
	{
		readonly string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("Android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		/// <summary>The stand-in holds no Java reference, so there is nothing to release.</summary>
		public void Dispose()
		{
		}
	}

	/// <summary>
	/// The engine's player loop, driven by the host: Start before a behaviour's first Update, then
	/// each frame Update, the invokes and coroutines that fall due, OnGUI, and a pending scene load.
	/// </summary>
	public static class PlayerLoop
	{
		internal class Pending
		{
			public MonoBehaviour behaviour;
			public string method;
			public IEnumerator routine;
			public int after;
			public double due;
		}

		/// <summary>Builds the named scene's objects; the host registers it.</summary>
		public static Action<string> sceneBuilder;
		/// <summary>The labels of the last OnGUI pass.</summary>
		public static readonly List<string> labels = new List<string>();
		/// <summary>How many exceptions the scripts have thrown.</summary>
		public static int exceptions;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> later = new List<Pending>();
		internal static int frame, pressFrame = -2;
		internal static Vector3 mousePosition;
		internal static string levelToLoad;
		static double time;

		/// <summary>Presses at a screen point on the next frame.</summary>
		public static void Tap(Vector2 at)
		{
			mousePosition = new Vector3(at.x, at.y, 0);
			pressFrame = frame + 1;
		}

		public static void Run(float seconds)
		{
			for (int frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0; frames--)
				Frame();
		}

		public static void Frame()
		{
			frame++;
			time += Time.deltaTime;
			List<MonoBehaviour> behaviours = objects.SelectMany(found => found.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours)
				if (!behaviour.started && Live(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.started && Live(behaviour))
					Call(behaviour, "Update");
			foreach (Pending pending in later.ToArray())
				if (pending.after < frame && pending.due <= time + 0.0001 && later.Remove(pending))
				{
					if (pending.routine != null)
						Step(pending.behaviour, pending.routine);
					else
						Call(pending.behaviour, pending.method);
				}
			labels.Clear();
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.started && Live(behaviour))
					Call(behaviour, "OnGUI");
			if (levelToLoad != null)
				Load(levelToLoad);
		}

		/// <summary>Ends the scene now (OnDestroy, then its objects, invokes and coroutines are gone) and builds the named one.</summary>
		public static void Load(string name)
		{
			levelToLoad = null;
			foreach (GameObject found in objects.ToArray())
				foreach (MonoBehaviour behaviour in found.GetComponents<MonoBehaviour>())
					Call(behaviour, "OnDestroy");
			objects.Clear();
			later.Clear();
			labels.Clear();
			Application.loadedLevelName = name;
			sceneBuilder(name);
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		internal static void Schedule(MonoBehaviour behaviour, string method, IEnumerator routine, float delay)
		{
			later.Add(new Pending { behaviour = behaviour, method = method, routine = routine, after = frame, due = time + delay });
		}

		/// <summary>Calls a script's method, public or private, by name; what it throws is printed and counted.</summary>
		internal static void Call(MonoBehaviour behaviour, string method)
		{
			for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (found == null)
					continue;
				try
				{
					found.Invoke(behaviour, null);
				}
				catch (TargetInvocationException thrown)
				{
					Report(thrown.InnerException);
				}
				return;
			}
		}

		internal static void Step(MonoBehaviour behaviour, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
					Schedule(behaviour, null, routine, routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			}
			catch (Exception thrown)
			{
				Report(thrown);
			}
		}

		static void Report(Exception thrown)
		{
			exceptions++;
			Debug.Log("Exception: " + thrown.GetType().Name + ": " + thrown.Message + " " + (thrown.StackTrace ?? "").Split('\n')[0].Trim());
		}
	}
}
