/*
 * Plays short effects through a single AudioSource. PlayEffect maps an enum value to one of the
 * assigned clips and starts playback. Other components find this object with FindObjectOfType and
 * call PlayEffect when their events happen.
 */
using UnityEngine;

public class SoundEffectManager : MonoBehaviour
{
	private void Awake()
	{
		this.audioSource = base.GetComponent<AudioSource>();
	}

	/// <summary>
	/// Called with no argument, this plays the key-pickup sound.
	/// </summary>
	public void PlayEffect(SoundEffects clipEnum = SoundEffects.PickupKey)
	{
		this.SelectClip(clipEnum);
		// The clip is set on every call, but Play is called only when the source is idle, so a
		// request made during another sound gets no Play call.
		if (!this.audioSource.isPlaying)
		{
			this.audioSource.Play();
		}
	}

	private void SelectClip(SoundEffects clipEnum)
	{
		// Each enum value has exactly one matching branch, so only one assignment runs per call.
		if (clipEnum == SoundEffects.PickupKey)
		{
			this.audioSource.clip = this.keyPickup;
		}
		if (clipEnum == SoundEffects.OpenGate)
		{
			this.audioSource.clip = this.openGate;
		}
		if (clipEnum == SoundEffects.PickupCoins)
		{
			this.audioSource.clip = this.coinPickup;
		}
		if (clipEnum == SoundEffects.PlayerHurt)
		{
			this.audioSource.clip = this.playerHurt;
		}
		if (clipEnum == SoundEffects.GhostHurt)
		{
			this.audioSource.clip = this.ghostHurt;
		}
		if (clipEnum == SoundEffects.Exit)
		{
			this.audioSource.clip = this.exit;
		}
		if (clipEnum == SoundEffects.Welcome)
		{
			this.audioSource.clip = this.welcome;
		}
		if (clipEnum == SoundEffects.Hint)
		{
			this.audioSource.clip = this.hint;
		}
		if (clipEnum == SoundEffects.Spell)
		{
			this.audioSource.clip = this.spell;
		}
	}

	private AudioSource audioSource;

	public AudioClip keyPickup;

	public AudioClip openGate;

	public AudioClip coinPickup;

	public AudioClip playerHurt;

	public AudioClip ghostHurt;

	public AudioClip exit;

	public AudioClip welcome;

	public AudioClip hint;

	public AudioClip spell;

	public enum SoundEffects
	{
		PickupKey,
		OpenGate,
		PickupCoins,
		PlayerHurt,
		GhostHurt,
		Exit,
		Welcome,
		Hint,
		Spell
	}
}
