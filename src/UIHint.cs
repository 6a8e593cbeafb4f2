/*
 * Shows a hint message on HintCanvas for timeToShowHint seconds with a chime, then hides it.
 * ShowHint sets the text and the expiry time, and Update turns the canvas off after that time.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHint : MonoBehaviour
{
	private void Start()
	{
		this.canvas = GameObject.Find("HintCanvas").GetComponent<Canvas>();
		this.hintText = GameObject.Find("HintText").GetComponent<Text>();
		this.soundManager = Object.FindObjectOfType<SoundEffectManager>();
		this.canvas.enabled = false;
	}

	public void ShowHint(string text)
	{
		this.soundManager.PlayEffect(SoundEffectManager.SoundEffects.Hint);
		this.ShowCanvas(true);
		this.hintText.text = text;
		// A new hint pushes the expiry out: a hint at 10 s with the default 2 s stays up until 12
		// s.
		this.timeToStopShowingHint = Time.time + this.timeToShowHint;
	}

	private void Update()
	{
		if (Time.time >= this.timeToStopShowingHint)
		{
			this.ShowCanvas(false);
		}
	}

	private void ShowCanvas(bool visible)
	{
		this.canvas.enabled = visible;
		this.visible = visible;
	}

	public float timeToShowHint = 2f;

	private float timeToStopShowingHint;

	private Canvas canvas;

	private bool visible;

	private Text hintText;

	private SoundEffectManager soundManager;
}
