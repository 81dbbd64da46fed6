// Stand-in for the Unity engine, written for this project: scene objects and the components that
// the scripts reach (transform, renderer, box collider, rigidbody, animation, camera), with the
// engine-side members that the runner and the player use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// The components keep Unity's names but not all of its behaviour: a transform adds only its
	/// parent's position and ignores the parent's rotation, and Camera.main takes the first camera
	/// in the object list whatever its tag, where Unity wants the MainCamera tag.
	/// </summary>
	public class Object
	{
		public string name;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUISkin : Object { }

	public class Material
	{
		public Texture mainTexture;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public List<Component> components = new List<Component>();
		public Transform transform;

		// A new object belongs to the scene being built.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Runner.Objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Animation animation => GetComponent<Animation>();
		public bool CompareTag(string tag) => this.tag == tag;
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Collider collider => gameObject.collider;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Animation animation => gameObject.animation;
		public bool CompareTag(string tag) => gameObject.CompareTag(tag);
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		/// <summary>
		/// A plain field: setting it keeps localPosition, so the world position moves, whereas
		/// Unity's parent setter keeps the world position.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	// A box of the size the scene gives, centred on its object and aligned with the world axes.
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position;
			for (int i = 0; i < 3; i++)
				if (Math.Abs(d[i]) * 2 >= size[i] + other.size[i])
					return false;
			return true;
		}

		internal bool Raycast(Ray ray, out float distance)
		{
			Vector3 from = ray.origin - transform.position;
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float half = size[i] / 2, d = ray.direction[i];
				if (Math.Abs(d) < 1e-6f)
				{
					if (Math.Abs(from[i]) > half)
						near = float.MaxValue;
					continue;
				}
				float a = (-half - from[i]) / d, b = (half - from[i]) / d;
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			distance = near;
			return near <= far;
		}
	}

	// Mass 1: a force adds force x deltaTime to the velocity.
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
		public Vector3 velocity;

		public void AddForce(Vector3 force)
		{
			if (!isKinematic)
				velocity += force * Time.deltaTime;
		}

		public void MovePosition(Vector3 position) => transform.position = position;

		internal void Step()
		{
			if (isKinematic)
			{
				velocity = Vector3.zero;
				return;
			}
			if (useGravity)
				velocity.y -= 9.81f * Time.deltaTime;
			// There is no collision response: bodies pass through colliders, which in Unity would
			// stop them unless they are triggers.
			transform.position += velocity * Time.deltaTime;
		}
	}

	public class Animation : Component
	{
		public string playing;

		public void CrossFade(string clip) => playing = clip;
		public void Play(string clip) => playing = clip;
	}

	// Perspective, 60 degrees of vertical view, looking along its rotation's forward.
	public class Camera : Component
	{
		public static Camera main => Runner.Objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		static float Slope => (float)Math.Tan(Math.PI / 6);
		static float Aspect => (float)Screen.width / Screen.height;

		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 local = new Vector3((point.x / Screen.width * 2 - 1) * Slope * Aspect, (point.y / Screen.height * 2 - 1) * Slope, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (point - transform.position);
			return new Vector3((local.x / (local.z * Slope * Aspect) + 1) / 2 * Screen.width, (local.y / (local.z * Slope) + 1) / 2 * Screen.height, local.z);
		}
	}
}
