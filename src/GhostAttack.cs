/*
 * When the player enters this trigger, this deducts Damage from the inventory's health, plays the
 * player-hurt sound and destroys itself, so each attacker hits only once.
 */
using UnityEngine;

public class GhostAttack : MonoBehaviour
{
	private void Start()
	{
		this.player = Object.FindObjectOfType<PlayerInventory>();
		this.sounds = Object.FindObjectOfType<SoundEffectManager>();
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			this.player.TakeDamage(this.Damage);
			this.sounds.PlayEffect(SoundEffectManager.SoundEffects.PlayerHurt);
			Object.Destroy(base.gameObject);
		}
	}

	public int Damage;

	private PlayerInventory player;

	private SoundEffectManager sounds;
}
