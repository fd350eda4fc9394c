// A plain stand-in for the Unity engine, not the engine: the objects of a scene and their
// components, with only the members that the game's scripts and its start call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Base of what the engine owns; clones objects into the running scene and destroys them.
	/// </summary>
	public class Object
	{
		private string ownName;

		public virtual string name
		{
			get => ownName;
			set => ownName = value;
		}

		public override string ToString() => name;

		/// <summary>
		/// Clones a GameObject with its components and their field values, places the clone and
		/// puts it into the running scene.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			foreach (Component part in source.components.Skip(1))
			{
				clone.components.Add(part.CopyTo(clone));
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.objects.Add(clone);
			return clone;
		}

		/// <summary>
		/// Takes the object out of the running scene at the end of the frame.
		/// </summary>
		public static void Destroy(Object target)
		{
			Engine.destroyed.Add((GameObject)target);
		}
	}

	/// <summary>
	/// An object of the scene: a Transform first, then the components added to it.
	/// </summary>
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform => (Transform)components[0];

		public GameObject gameObject => this;

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T part = new T();
			part.owner = this;
			components.Add(part);
			return part;
		}

		/// <summary>
		/// The first object of the running scene with this name, or null.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(thing => thing.name == name);
	}

	/// <summary>
	/// A part of a GameObject; its name is the object's name.
	/// </summary>
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;

		public Transform transform => owner.transform;

		public override string name
		{
			get => owner.name;
			set => owner.name = value;
		}

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public Renderer renderer => GetComponent<Renderer>();

		public T GetComponent<T>() where T : Component => owner.GetComponent<T>();

		internal virtual Component CopyTo(GameObject clone)
		{
			Component copy = (Component)MemberwiseClone();
			copy.owner = clone;
			return copy;
		}
	}

	/// <summary>
	/// A component that the engine runs.
	/// </summary>
	public class Behaviour : Component
	{
	}

	/// <summary>
	/// Base of the game's scripts; the engine calls their Start, Update, OnGUI and contact
	/// messages by name.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
	}

	/// <summary>
	/// Position and rotation of an object.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		/// <summary>
		/// Moves along the object's own turned axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			System.Numerics.Vector3 moved = position.numeric + System.Numerics.Vector3.Transform(translation.numeric, rotation.value);
			position = new Vector3(moved.X, moved.Y, moved.Z);
		}

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		/// <summary>
		/// Turns about the object's own axes by these degrees.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = new Quaternion(rotation.value * Quaternion.Euler(new Vector3(xAngle, yAngle, zAngle)).value);
		}
	}

	/// <summary>
	/// A physics body; the scripts only clear its velocity.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
	}

	/// <summary>
	/// Draws an object with its own material.
	/// </summary>
	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();

		internal override Component CopyTo(GameObject clone)
		{
			Renderer copy = (Renderer)base.CopyTo(clone);
			copy.material = new Material(material);
			return copy;
		}
	}

	/// <summary>
	/// Texture offsets and colours by shader property name.
	/// </summary>
	public class Material : Object
	{
		private readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		internal Material()
		{
		}

		internal Material(Material source)
		{
			offsets = new Dictionary<string, Vector2>(source.offsets);
			colors = new Dictionary<string, Color>(source.colors);
		}

		public Vector2 GetTextureOffset(string propertyName) => offsets.GetValueOrDefault(propertyName);

		public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;

		public Color GetColor(string propertyName) => colors.GetValueOrDefault(propertyName);

		public void SetColor(string propertyName, Color color) => colors[propertyName] = color;
	}

	/// <summary>
	/// An image, drawn by GUI.Label.
	/// </summary>
	public class Texture : Object
	{
	}

	/// <summary>
	/// An image; blank here, so it keeps no pixels and no size.
	/// </summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	/// <summary>
	/// A box of the given size about the object's position; a trigger reports contact without
	/// being a solid.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	/// <summary>
	/// The other side of a contact between two solid colliders.
	/// </summary>
	public class Collision
	{
		internal Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; }
	}

	/// <summary>
	/// The view; the first camera of the running scene is the main one.
	/// </summary>
	public class Camera : Behaviour
	{
		public static Camera main => Engine.objects.Select(thing => thing.GetComponent<Camera>()).FirstOrDefault(camera => camera != null);
	}
}
