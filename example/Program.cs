using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The engine's part: loads the start menu, runs the frames with the keys that each line of standard
/// input holds, and prints what the screen shows and the speaker plays.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		SceneManager.LoadScene(0);
		Program.Play(new string[0]);
		Program.Show();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Program.Play(line.ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries));
			Program.Show();
		}
	}

	/// <summary>
	/// A line names the keys held (up, down, left, right, fire1, fire2) and the seconds to run, or
	/// clicks the start menu's Start button.
	/// </summary>
	private static void Play(string[] words)
	{
		if (words.Contains("click"))
		{
			Object.FindObjectOfType<StartMenuManager>()?.OnStartGame_Click();
		}
		Input.axes["Vertical"] = (words.Contains("up") ? 1f : 0f) - (words.Contains("down") ? 1f : 0f);
		Input.axes["Horizontal"] = (words.Contains("right") ? 1f : 0f) - (words.Contains("left") ? 1f : 0f);
		Input.buttons.Clear();
		foreach (string button in new string[] { "Fire1", "Fire2" })
		{
			if (words.Contains(button.ToLowerInvariant()))
			{
				Input.buttons.Add(button);
			}
		}
		float seconds = words.Length > 0 && float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out float given) ? given : 0f;
		float end = Time.time + seconds;
		do
		{
			Engine.Frame();
		}
		while (!Engine.quit && (Time.time < end || Engine.sceneLoaded));
	}

	private static void Show()
	{
		Console.WriteLine("time {0:0.00} s, scene {1}", Time.time, Engine.scene);
		Canvas hintCanvas = GameObject.Find("HintCanvas")?.GetComponent<Canvas>();
		string texts = string.Join(" | ", Engine.objects.Where(thing => thing.name != "HintText").Select(thing => thing.GetComponent<Text>()).Where(text => text != null).Select(text => text.text));
		Console.WriteLine("  HUD: {0}", texts);
		if (hintCanvas != null && hintCanvas.enabled)
		{
			Console.WriteLine("  hint: {0}", GameObject.Find("HintText").GetComponent<Text>().text);
		}
		Console.WriteLine("  heard: {0}", string.Join(", ", Engine.played.Select(clip => clip.name)));
		Engine.played.Clear();
		foreach (GameObject thing in Engine.objects.Where(thing => thing.activeSelf && thing.GetComponent<Text>() == null && thing.GetComponent<Canvas>() == null))
		{
			Animator animator = thing.GetComponent<Animator>();
			string bools = animator == null ? "" : string.Join(" ", animator.bools.Select(pair => pair.Key + "=" + pair.Value));
			Console.WriteLine("  {0} {1} heading {2:0} {3}", thing.name, thing.transform.position, Program.Heading(thing.transform), bools);
		}
	}

	/// <summary>
	/// The degrees from +z to where the transform faces, clockwise seen from above.
	/// </summary>
	public static float Heading(Transform transform)
	{
		Vector3 ahead = transform.rotation * Vector3.forward;
		return MathF.Atan2(ahead.x, ahead.z) * 180f / MathF.PI;
	}
}
