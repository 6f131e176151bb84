// Stand-in for the Unity engine (namespace UnityEngine), which can't be had here. It holds only the
// members that the scripts in src/ call, each doing the work it does in the engine, and PlayerLoop,
// through which a host (example/) runs the frames and passes on input, as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public bool active = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			PlayerLoop.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour>();

		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component
	{
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Turns by the given degrees about the object's own axes: z first, then x, then y.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.AngleAxis(yAngle, Vector3.up) * Quaternion.AngleAxis(xAngle, Vector3.right)
				* Quaternion.AngleAxis(zAngle, new Vector3(0, 0, 1));
		}
	}

	public class Renderer : Component
	{
		Material instance;

		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get; set; }

		/// <summary>
		/// The renderer's own material: the first read copies the shared material, and the copy
		/// becomes the shared one until sharedMaterial is set again.
		/// </summary>
		public Material material
		{
			get
			{
				if (instance == null || sharedMaterial != instance)
					sharedMaterial = instance = new Material(sharedMaterial);
				return instance;
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class Material
	{
		public string name;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		readonly Dictionary<string, Color> colors;

		public Material(string name)
		{
			this.name = name;
			colors = new Dictionary<string, Color> { ["_Color"] = Color.white };
		}

		public Material(Material source)
		{
			name = source.name + " (Instance)";
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			colors = new Dictionary<string, Color>(source.colors);
		}

		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }

		public void SetColor(string propertyName, Color value) => colors[propertyName] = value;

		public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out var value) ? value : default;
	}

	public class Texture
	{
		public string name;
	}

	public class Light : Behaviour
	{
		public Color color;
		public float intensity = 1;
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
	}

	public class AudioSource : Behaviour
	{
		float level = 1;

		public float volume { get => level; set => level = Math.Clamp(value, 0f, 1f); }
	}

	public class ParticleEmitter : Component
	{
		public float minEmission;
		public float maxEmission;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color white => new Color(1, 1, 1, 1);

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public static Color operator *(Color c, float f) => new Color(c.r * f, c.g * f, c.b * f, c.a * f);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x; this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>A turn of angle degrees about axis, which need not be of unit length.</summary>
		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			var length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			var half = angle * (float)Math.PI / 360;
			var s = (float)Math.Sin(half) / length;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
		public static float fogDensity;
		public static Color ambientLight;
	}

	public static class Time
	{
		/// <summary>Seconds since the last frame.</summary>
		public static float deltaTime { get; internal set; }
		/// <summary>Seconds since the start, up to this frame.</summary>
		public static float time { get; internal set; }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>Seeds the generator, so that a run can be repeated.</summary>
		public static void InitState(int seed) => generator = new System.Random(seed);

		/// <summary>A whole number from min up to, but not including, max.</summary>
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Screen
	{
		public static int width { get; } = 1280;
		public static int height { get; } = 720;
	}

	public static class Application
	{
		/// <summary>The level last asked for, or -1; there are no scene files to load it from.</summary>
		public static int requestedLevel { get; internal set; } = -1;

		public static void LoadLevel(int index) => requestedLevel = index;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public enum KeyCode { Space, UpArrow, RightArrow, LeftArrow, F12 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		public static Touch[] touches { get; internal set; } = new Touch[0];

		/// <summary>True while the key is held.</summary>
		public static bool GetKey(KeyCode key) => held.Contains(key);

		/// <summary>True on the frame in which the key went down.</summary>
		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
	}

	public static class GUI
	{
		internal static string click;
		internal static string typed;
		internal static float? dragged;
		internal static readonly List<string> shown = new List<string>();

		/// <summary>True on the frame in which this button is clicked.</summary>
		public static bool Button(Rect position, string text)
		{
			shown.Add("button " + text);
			if (click == null || !text.StartsWith(click, StringComparison.Ordinal))
				return false;
			click = null;
			return true;
		}

		/// <summary>The text typed into the field this frame, else text; cut to maxLength.</summary>
		public static string TextField(Rect position, string text, int maxLength)
		{
			shown.Add("text field");
			if (typed != null)
			{
				text = typed;
				typed = null;
			}
			return text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}

		/// <summary>The value the slider is dragged to this frame, held within its range, else value.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			shown.Add("slider");
			if (dragged == null)
				return value;
			value = Math.Clamp(dragged.Value, Math.Min(leftValue, rightValue), Math.Max(leftValue, rightValue));
			dragged = null;
			return value;
		}
	}

	/// <summary>
	/// What the engine does around the scripts: it keeps the scene's GameObjects, runs the frames and
	/// takes the player's input for the next frame from the host.
	/// </summary>
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>Empties the scene and sets time, input and the render settings back, for a new scene.</summary>
		public static void Reset()
		{
			objects.Clear();
			Time.time = Time.deltaTime = 0;
			RenderSettings.fog = false;
			RenderSettings.fogColor = RenderSettings.ambientLight = default;
			RenderSettings.fogDensity = 0;
			Application.requestedLevel = -1;
			Input.held.Clear();
			GUI.shown.Clear();
			EndFrame();
		}

		/// <summary>
		/// Advances time, then calls Start once and then Update and OnGUI on each enabled script of
		/// an active GameObject.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (var script in Running().Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (var script in Running())
				Call(script, "Update");
			GUI.shown.Clear();
			foreach (var script in Running())
				Call(script, "OnGUI");
			EndFrame();
		}

		static List<MonoBehaviour> Running() =>
			objects.Where(o => o.active).SelectMany(o => o.scripts).Where(s => s.enabled).ToList();

		static void EndFrame()
		{
			Input.pressed.Clear();
			Input.touches = new Touch[0];
			GUI.click = GUI.typed = null;
			GUI.dragged = null;
		}

		/// <summary>Calls the method of that name, public or private, if target has one for these arguments.</summary>
		internal static void Call(object target, string method, params object[] args)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			target.GetType().GetMethod(method, flags, null, args.Select(a => a.GetType()).ToArray(), null)
				?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>Holds the key down from the next frame until Release.</summary>
		public static void Hold(KeyCode key)
		{
			Input.held.Add(key);
			Input.pressed.Add(key);
		}

		public static void Release(KeyCode key) => Input.held.Remove(key);

		/// <summary>Puts that many fingers on the screen for the next frame.</summary>
		public static void Fingers(int count) =>
			Input.touches = Enumerable.Repeat(new Touch { phase = TouchPhase.Began }, count).ToArray();

		/// <summary>Clicks, in the next frame, the GUI button whose label begins with label.</summary>
		public static void Click(string label) => GUI.click = label;

		/// <summary>Types text into the text field drawn in the next frame.</summary>
		public static void Type(string text) => GUI.typed = text;

		/// <summary>Drags the slider drawn in the next frame to value.</summary>
		public static void Drag(float value) => GUI.dragged = value;

		/// <summary>Whether the last frame drew a GUI control whose description begins with control.</summary>
		public static bool Shows(string control) => GUI.shown.Any(c => c.StartsWith(control, StringComparison.Ordinal));
	}
}
