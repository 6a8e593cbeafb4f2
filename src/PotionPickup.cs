/*
 * When the player touches this pickup, Collect runs the ICollectable steps in order: an optional
 * hint, then amount potions added to the inventory, then a sound, then removal of the object.
 * SwordSpawn's Fire2 magic spends these potions.
 */
using UnityEngine;

public class PotionPickup : MonoBehaviour, ICollectable, IHintable
{
	private void Awake()
	{
		this.inventory = Object.FindObjectOfType<PlayerInventory>();
		this.hint = Object.FindObjectOfType<UIHint>();
		this.sounds = Object.FindObjectOfType<SoundEffectManager>();
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			this.Collect();
		}
	}

	public void Collect()
	{
		if (this.showHint)
		{
			this.ShowHintDialog("Collect potions to use magic.");
		}
		this.AddPotionToInventory();
		this.PlaySoundEffect();
		this.RemoveCollectable();
	}

	private void AddPotionToInventory()
	{
		this.inventory.AddPotions(this.amount);
	}

	public void PlaySoundEffect()
	{
		// When showHint is set, the hint chime replaces the key-pickup sound.
		if (this.showHint)
		{
			this.sounds.PlayEffect(SoundEffectManager.SoundEffects.Hint);
			return;
		}
		this.sounds.PlayEffect(SoundEffectManager.SoundEffects.PickupKey);
	}

	public void RemoveCollectable()
	{
		Object.Destroy(base.gameObject);
	}

	public void ShowHintDialog(string hintText)
	{
		this.hint.ShowHint(hintText);
	}

	public bool showHint;

	private PlayerInventory inventory;

	private UIHint hint;

	private SoundEffectManager sounds;

	/// <summary>
	/// Number of potions added per pickup.
	/// </summary>
	public int amount = 1;
}
