// A stand-in for the Unity engine, which cannot run here: the frame, time, input, physics and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// What the host drives: one call to Frame runs one frame of a fixed time step.
	/// </summary>
	public static class Engine
	{
		public static void Frame()
		{
			Time.frames++;
			Engine.sceneLoaded = false;
			foreach (Component component in Engine.Live())
			{
				if (!component.started)
				{
					component.started = true;
					Engine.Send(component, "Start");
				}
			}
			Engine.SendAll("FixedUpdate");
			Engine.Touch();
			Engine.SendAll("Update");
			foreach ((MonoBehaviour owner, IEnumerator routine, float due) in Engine.waiting.ToArray())
			{
				if (owner == null || due <= Time.time)
				{
					Engine.waiting.Remove((owner, routine, due));
					if (owner != null)
					{
						Engine.Resume(owner, routine);
					}
				}
			}
			Engine.SendAll("LateUpdate");
			Input.held.Clear();
			Input.held.UnionWith(Input.buttons);
			foreach (GameObject gameObject in Engine.doomed)
			{
				gameObject.gone = true;
				Engine.objects.Remove(gameObject);
			}
			Engine.doomed.Clear();
			if (SceneManager.requested >= 0)
			{
				Engine.Load();
			}
		}

		internal static void Send(Component component, string message, params object[] args)
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>
		/// Runs the coroutine to its next wait.
		/// </summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Engine.waiting.Add((owner, routine, Time.time + (wait == null ? 0f : wait.seconds)));
			}
		}

		internal static List<Component> Live()
		{
			List<Component> live = new List<Component>();
			foreach (GameObject gameObject in Engine.objects)
			{
				if (gameObject.activeSelf)
				{
					live.AddRange(gameObject.components);
				}
			}
			return live;
		}

		private static void SendAll(string message)
		{
			foreach (Component component in Engine.Live())
			{
				if (component.started)
				{
					Engine.Send(component, message);
				}
			}
		}

		/// <summary>
		/// OnTriggerEnter, on each component of both objects, for two colliders that meet now and did not before.
		/// </summary>
		private static void Touch()
		{
			List<Collider> colliders = Engine.Live().OfType<Collider>().ToList();
			HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					if (Physics.Meet(a, b.transform.position, b.radius) && touching.Add((a, b)) && !Engine.touching.Contains((a, b)))
					{
						Engine.Enter(a.gameObject, b);
						Engine.Enter(b.gameObject, a);
					}
				}
			}
			Engine.touching = touching;
		}

		private static void Enter(GameObject gameObject, Collider other)
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				Engine.Send(component, "OnTriggerEnter", other);
			}
		}

		/// <summary>
		/// All the scene's objects go, the builder raises the next scene, and Awake runs once it stands.
		/// </summary>
		private static void Load()
		{
			foreach (GameObject gameObject in Engine.objects)
			{
				gameObject.gone = true;
			}
			Engine.objects.Clear();
			Engine.touching.Clear();
			Engine.waiting.Clear();
			Engine.scene = SceneManager.requested;
			Engine.sceneLoaded = true;
			SceneManager.requested = -1;
			SceneManager.builders[Engine.scene]();
			foreach (Component component in Engine.Live())
			{
				Engine.Send(component, "Awake");
			}
		}

		public static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>
		/// The clips that started playing, in order.
		/// </summary>
		public static readonly List<AudioClip> played = new List<AudioClip>();

		public static int scene = -1;

		public static bool quit;

		/// <summary>
		/// A scene was loaded at the end of the last frame, and its Start has not run yet.
		/// </summary>
		public static bool sceneLoaded;

		internal static readonly List<GameObject> doomed = new List<GameObject>();

		private static readonly List<(MonoBehaviour, IEnumerator, float)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

		private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
	}

	public static class Time
	{
		public static float time
		{
			get { return Time.frames * Time.deltaTime; }
		}

		public static float deltaTime
		{
			get { return 0.02f; }
		}

		internal static int frames;
	}

	/// <summary>
	/// The axes and buttons that the host holds.
	/// </summary>
	public static class Input
	{
		public static float GetAxisRaw(string axisName)
		{
			return Input.axes.GetValueOrDefault(axisName);
		}

		public static bool GetButton(string buttonName)
		{
			return Input.buttons.Contains(buttonName);
		}

		/// <summary>
		/// The button is held in this frame and was not in the last.
		/// </summary>
		public static bool GetButtonDown(string buttonName)
		{
			return Input.buttons.Contains(buttonName) && !Input.held.Contains(buttonName);
		}

		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static readonly HashSet<string> buttons = new HashSet<string>();

		/// <summary>
		/// The buttons held in the last frame.
		/// </summary>
		internal static readonly HashSet<string> held = new HashSet<string>();
	}

	public static class Application
	{
		/// <summary>
		/// The host's loop ends.
		/// </summary>
		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	/// <summary>
	/// A sphere about its object's position.
	/// </summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
	}

	public static class Physics
	{
		/// <summary>
		/// The active colliders whose sphere meets this one.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Engine.Live().OfType<Collider>().Where(collider => Physics.Meet(collider, position, radius)).ToArray();
		}

		internal static bool Meet(Collider collider, Vector3 position, float radius)
		{
			return (collider.transform.position - position).magnitude <= collider.radius + radius;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The scene with that index is built at the end of the frame.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			SceneManager.requested = sceneBuildIndex;
		}

		/// <summary>
		/// The host's builders, one a scene index.
		/// </summary>
		public static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();

		internal static int requested = -1;
	}
}
