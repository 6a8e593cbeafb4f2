/*
 * When the player touches this pickup, it adds Amount to the inventory's gold and plays a sound,
 * then destroys itself. If ShowHint is set, it also shows a text hint, and the same flag picks the
 * hint chime instead of the coin sound.
 */
using UnityEngine;

public class GoldPickup : MonoBehaviour
{
	private void Start()
	{
		this.inventory = Object.FindObjectOfType<PlayerInventory>();
		this.sounds = Object.FindObjectOfType<SoundEffectManager>();
		this.hint = Object.FindObjectOfType<UIHint>();
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			this.PickUpGold();
		}
	}

	private void PickUpGold()
	{
		if (this.ShowHint)
		{
			this.ShowHintDialog("Gold adds 100 to score.");
		}
		this.AddToPlayerScore();
		this.PlaySoundEffect();
		Object.Destroy(base.gameObject);
	}

	private void PlaySoundEffect()
	{
		SoundEffectManager.SoundEffects clipEnum;
		if (this.ShowHint)
		{
			// In this case UIHint.ShowHint has already asked for the hint sound once.
			clipEnum = SoundEffectManager.SoundEffects.Hint;
		}
		else
		{
			clipEnum = SoundEffectManager.SoundEffects.PickupCoins;
		}
		this.sounds.PlayEffect(clipEnum);
	}

	private void ShowHintDialog(string hintText)
	{
		this.hint.ShowHint(hintText);
	}

	private void AddToPlayerScore()
	{
		this.inventory.AddScore(this.Amount);
	}

	private PlayerInventory inventory;

	public int Amount;

	private SoundEffectManager sounds;

	private UIHint hint;

	public bool ShowHint;
}
