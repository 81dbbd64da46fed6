// Stand-in for the Unity engine, written for this project: the engine's part that holds the
// build's scene list and the loaded scene's objects, and runs one frame in Unity's order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Runner
	{
		public static List<KeyValuePair<string, Action>> Levels = new List<KeyValuePair<string, Action>>();
		public static List<GameObject> Objects = new List<GameObject>();
		public static string Level;
		public static float time;
		public static int Pending = -1;
		public static bool Quit;
		static HashSet<Component> started = new HashSet<Component>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void Load(int index)
		{
			Objects = new List<GameObject>();
			started.Clear();
			touching.Clear();
			time = 0;
			Level = Levels[index].Key;
			Levels[index].Value();
		}

		public static void Frame()
		{
			GUI.NewFrame();
			List<Component> all = Objects.SelectMany(o => o.components).ToList();
			foreach (Component c in all)
				if (started.Add(c))
					Send(c, "Start");
			foreach (Component c in all)
				Send(c, "FixedUpdate");
			foreach (GameObject o in Objects)
				o.rigidbody?.Step();
			Triggers();
			Collider pointed = Pointed();
			if (pointed != null)
				SendAll(pointed.gameObject, "OnMouseOver");
			foreach (Component c in all)
				Send(c, "Update");
			foreach (Component c in all)
			{
				GUI.matrix = Matrix4x4.identity;
				GUI.skin = null;
				Send(c, "OnGUI");
			}
			time += Time.deltaTime;
			Input.pressed = false;
			Input.keys.Clear();
			Input.typed = "";
			if (Pending >= 0)
			{
				int level = Pending;
				Pending = -1;
				Load(level);
			}
		}

		// Messages are found by name, public or not, once a type; an error in one is logged and the
		// frame goes on.
		static Dictionary<(Type, string), MethodInfo> handlers = new Dictionary<(Type, string), MethodInfo>();

		static void Send(Component c, string message, params object[] args)
		{
			if (!handlers.TryGetValue((c.GetType(), message), out MethodInfo method))
				handlers[(c.GetType(), message)] = method = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null || method.GetParameters().Length != args.Length)
				return;
			try
			{
				method.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		static void SendAll(GameObject o, string message, params object[] args)
		{
			foreach (Component c in o.components.ToList())
				Send(c, message, args);
		}

		// Enabled colliders that start or stop overlapping; a disabled one just leaves its pairs.
		static void Triggers()
		{
			List<Collider> colliders = Objects.Select(o => o.collider).Where(c => c != null && c.enabled).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach ((Collider a, Collider b) in now.Except(touching).ToList())
			{
				SendAll(a.gameObject, "OnTriggerEnter", b);
				SendAll(b.gameObject, "OnTriggerEnter", a);
			}
			foreach ((Collider a, Collider b) in touching.Except(now).Where(p => p.Item1.enabled && p.Item2.enabled).ToList())
			{
				SendAll(a.gameObject, "OnTriggerExit", b);
				SendAll(b.gameObject, "OnTriggerExit", a);
			}
			touching = now;
		}

		// The enabled collider nearest the camera along the ray through the pointer.
		static Collider Pointed()
		{
			Camera camera = Camera.main;
			if (camera == null)
				return null;
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			Collider nearest = null;
			float best = float.MaxValue;
			foreach (GameObject o in Objects)
			{
				Collider c = o.collider;
				if (c != null && c.enabled && c.Raycast(ray, out float distance) && distance < best)
				{
					nearest = c;
					best = distance;
				}
			}
			return nearest;
		}
	}
}
