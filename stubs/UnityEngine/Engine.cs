// A plain stand-in for the Unity engine, not the engine: the running scene and its frame, time,
// input and GUI labels, which the host fills and reads.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The running scene and the frame that runs it; the host adds the scene's objects.
	/// </summary>
	public static class Engine
	{
		public const float step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// Start on new scripts, Update on all, contact, OnGUI; then destroyed objects leave,
		/// pressed buttons are released and time moves on by one step.
		/// </summary>
		public static void Frame()
		{
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts.Where(started.Add))
			{
				Send(script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
			{
				Send(script, "Update");
			}
			Contact();
			GUI.labels.Clear();
			foreach (MonoBehaviour script in Scripts())
			{
				Send(script, "OnGUI");
			}
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			Input.buttonsDown.Clear();
			Time.time += step;
		}

		/// <summary>
		/// Empties the scene and sets time, input and labels back to their start.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			destroyed.Clear();
			started.Clear();
			touching.Clear();
			Input.axes.Clear();
			Input.buttonsDown.Clear();
			GUI.labels.Clear();
			Time.time = 0;
		}

		private static List<MonoBehaviour> Scripts() => objects.SelectMany(thing => thing.components.OfType<MonoBehaviour>()).ToList();

		/// <summary>
		/// Two colliders that begin to touch get OnCollisionEnter on both sides, or OnTriggerEnter
		/// where either is a trigger.
		/// </summary>
		private static void Contact()
		{
			List<Collider> colliders = objects.SelectMany(thing => thing.components.OfType<Collider>()).ToList();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider one = colliders[i];
					Collider other = colliders[j];
					if (!Touch(one, other))
					{
						touching.Remove((one, other));
						continue;
					}
					if (!touching.Add((one, other)))
					{
						continue;
					}
					if (one.isTrigger || other.isTrigger)
					{
						SendAll(one.gameObject, "OnTriggerEnter", other);
						SendAll(other.gameObject, "OnTriggerEnter", one);
					}
					else
					{
						SendAll(one.gameObject, "OnCollisionEnter", new Collision(other.gameObject));
						SendAll(other.gameObject, "OnCollisionEnter", new Collision(one.gameObject));
					}
				}
			}
		}

		private static bool Touch(Collider one, Collider other)
		{
			Vector3 a = one.transform.position;
			Vector3 b = other.transform.position;
			Vector3 reach = new Vector3((one.size.x + other.size.x) / 2, (one.size.y + other.size.y) / 2, (one.size.z + other.size.z) / 2);
			return System.Math.Abs(a.x - b.x) <= reach.x && System.Math.Abs(a.y - b.y) <= reach.y && System.Math.Abs(a.z - b.z) <= reach.z;
		}

		private static void SendAll(GameObject thing, string message, object argument)
		{
			foreach (MonoBehaviour script in thing.components.OfType<MonoBehaviour>())
			{
				Send(script, message, argument);
			}
		}

		/// <summary>
		/// Calls the script's method of that name, private or not, where it has one.
		/// </summary>
		private static void Send(MonoBehaviour script, string message, params object[] arguments)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}
	}

	/// <summary>
	/// Seconds since the scene started, one step a frame.
	/// </summary>
	public static class Time
	{
		public static float time { get; internal set; }
	}

	/// <summary>
	/// The axes the host holds and the buttons pressed on this frame.
	/// </summary>
	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttonsDown = new HashSet<string>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

		public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
	}

	/// <summary>
	/// Labels that OnGUI drew this frame, kept for the host to show.
	/// </summary>
	public static class GUI
	{
		public static readonly List<(Rect rect, object content)> labels = new List<(Rect rect, object content)>();

		public static void Label(Rect position, string text) => labels.Add((position, text));

		public static void Label(Rect position, Texture image) => labels.Add((position, image));
	}
}
