/*
 * When the player touches this pickup, it adds value to the inventory's health, plays a sound,
 * shows an optional hint and destroys itself. The lookups run in Awake, so they are set before any
 * trigger callback.
 */
using UnityEngine;

public class ItemPickup : MonoBehaviour
{
	private void Awake()
	{
		this.player = Object.FindObjectOfType<PlayerInventory>();
		this.hint = Object.FindObjectOfType<UIHint>();
		this.sounds = Object.FindObjectOfType<SoundEffectManager>();
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			this.AddHealth();
			this.PlaySoundEffect();
			if (this.showHint)
			{
				this.ShowHintDialog("Food adds 100 health.");
			}
			Object.Destroy(base.gameObject);
		}
	}

	private void AddHealth()
	{
		this.player.AddHealth(this.value);
	}

	private void PlaySoundEffect()
	{
		SoundEffectManager.SoundEffects clipEnum;
		// Setting showHint swaps the key-pickup sound for the hint chime.
		if (this.showHint)
		{
			clipEnum = SoundEffectManager.SoundEffects.Hint;
		}
		else
		{
			clipEnum = SoundEffectManager.SoundEffects.PickupKey;
		}
		this.sounds.PlayEffect(clipEnum);
	}

	private void ShowHintDialog(string hintMessage)
	{
		this.hint.ShowHint(hintMessage);
	}

	public int value;

	public bool showHint;

	private UIHint hint;

	private PlayerInventory player;

	private SoundEffectManager sounds;
}
