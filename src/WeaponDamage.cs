/*
 * Destroys this weapon on any trigger contact. If the contact is Enemy-tagged, it also destroys
 * the enemy, plays the ghost-hurt sound and adds 10 to the player's gold.
 */
using UnityEngine;

public class WeaponDamage : MonoBehaviour
{
	private void Start()
	{
		this.sounds = Object.FindObjectOfType<SoundEffectManager>();
		this.playerInventory = Object.FindObjectOfType<PlayerInventory>();
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Enemy"))
		{
			this.sounds.PlayEffect(SoundEffectManager.SoundEffects.GhostHurt);
			Object.Destroy(other.gameObject);
			this.playerInventory.AddScore(10);
		}
		Object.Destroy(base.gameObject);
	}

	private SoundEffectManager sounds;

	private PlayerInventory playerInventory;
}
