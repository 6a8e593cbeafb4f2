// A stand-in for the Unity engine, which cannot run here: animation, sound and the screen's canvas and texts.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Component
	{
		public void SetBool(string name, bool value)
		{
			this.bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return this.bools.GetValueOrDefault(name);
		}

		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
	}

	/// <summary>
	/// A blank placeholder with a name and a length.
	/// </summary>
	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// The clip starts; the host finds it in Engine.played.
		/// </summary>
		public void Play()
		{
			Engine.played.Add(this.clip);
			this.playingUntil = Time.time + this.clip.length;
		}

		public bool isPlaying
		{
			get { return Time.time < this.playingUntil; }
		}

		public AudioClip clip;

		private float playingUntil;
	}

	public class Canvas : Component
	{
		public bool enabled = true;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
