// A stand-in for the Unity engine, which cannot run here: objects, their components and their transforms.
using System.Collections;
using System.Collections.Generic;

#pragma warning disable CS0660, CS0661

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// The first T on an active object of the loaded scene, or null.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject gameObject in Engine.objects)
			{
				T found = gameObject.activeSelf ? gameObject.GetComponent<T>() : null;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// The object and its children leave the scene at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			Engine.doomed.Add(gameObject);
			foreach (GameObject child in Engine.objects.ToArray())
			{
				if (child.transform.parent == gameObject.transform)
				{
					Object.Destroy(child);
				}
			}
		}

		/// <summary>
		/// A new object in the scene with a copy of each of the original's components; Awake runs at once.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Component clone in copy.components.ToArray())
			{
				Engine.Send(clone, "Awake");
			}
			return copy as T;
		}

		/// <summary>
		/// An object that has left the scene compares equal to null.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			return Object.Gone(a) ? Object.Gone(b) : (object)a == b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		private static bool Gone(Object obj)
		{
			return (object)obj == null || obj.IsGone();
		}

		internal virtual bool IsGone()
		{
			return false;
		}

		public string name;
	}

	public class GameObject : Object
	{
		public GameObject(string name)
		{
			this.name = name;
			this.transform = new Transform();
			this.transform.gameObject = this;
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in this.components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		/// <summary>
		/// An inactive object gets no messages, no contacts and no Find.
		/// </summary>
		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(gameObject => gameObject.activeSelf && gameObject.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(gameObject => gameObject.activeSelf && gameObject.tag == tag);
		}

		internal override bool IsGone()
		{
			return this.gone;
		}

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public string tag = "Untagged";

		internal readonly List<Component> components = new List<Component>();

		internal bool gone;
	}

	public class Component : Object
	{
		public bool CompareTag(string tag)
		{
			return this.gameObject.tag == tag;
		}

		public T GetComponent<T>()
		{
			return this.gameObject.GetComponent<T>();
		}

		internal override bool IsGone()
		{
			return this.gameObject.gone;
		}

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public string tag
		{
			get { return this.gameObject.tag; }
		}

		internal bool started;
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}

		internal readonly float seconds;
	}

	/// <summary>
	/// A place and rotation; a child's follow its parent's.
	/// </summary>
	public class Transform : Component
	{
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			this.rotation = this.rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Rotate(Vector3 eulers)
		{
			this.Rotate(eulers.x, eulers.y, eulers.z);
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			this.position = this.position + this.rotation * translation;
		}

		public Vector3 position
		{
			get { return this.parent == null ? this.localPosition : this.parent.position + this.parent.rotation * this.localPosition; }
			set { this.localPosition = this.parent == null ? value : Quaternion.Inverse(this.parent.rotation) * (value - this.parent.position); }
		}

		public Quaternion rotation
		{
			get { return this.parent == null ? this.localRotation : this.parent.rotation * this.localRotation; }
			set { this.localRotation = this.parent == null ? value : Quaternion.Inverse(this.parent.rotation) * value; }
		}

		/// <summary>
		/// A new parent keeps the child where it stands.
		/// </summary>
		public Transform parent
		{
			get
			{
				return this.parentTransform;
			}
			set
			{
				Vector3 place = this.position;
				Quaternion turn = this.rotation;
				this.parentTransform = value;
				this.position = place;
				this.rotation = turn;
			}
		}

		private Vector3 localPosition;

		private Quaternion localRotation;

		private Transform parentTransform;
	}
}
