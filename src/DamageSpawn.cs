/*
 * When a Weapon-tagged collider enters this trigger, this plays the ghost-hurt sound, then
 * destroys both this object and the weapon.
 */
using UnityEngine;

public class DamageSpawn : MonoBehaviour
{
	private void Start()
	{
		this.soundManager = Object.FindObjectOfType<SoundEffectManager>();
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Weapon"))
		{
			this.soundManager.PlayEffect(SoundEffectManager.SoundEffects.GhostHurt);
			Object.Destroy(base.gameObject);
			Object.Destroy(other.gameObject);
		}
	}

	private SoundEffectManager soundManager;
}
