/*
 * Plays the welcome sound at start. Each frame after that, it either drains player health on a
 * timer or quits the application once health is zero or less.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
	private void Start()
	{
		this.inventory = Object.FindObjectOfType<PlayerInventory>();
		this.soundManager = Object.FindObjectOfType<SoundEffectManager>();
		this.soundManager.PlayEffect(SoundEffectManager.SoundEffects.Welcome);
	}

	private void Update()
	{
		if (!this.IsGameOver())
		{
			this.HealthDecay();
			return;
		}
		Application.Quit();
	}

	private void HealthDecay()
	{
		if (this.nextDecay <= Time.time)
		{
			this.inventory.TakeDamage(this.healthDecayPerSecond);
			// The interval in seconds reuses the damage amount, so it takes 1 point every 1
			// second. Because nextDecay starts at 0, the first drain comes at once.
			this.nextDecay = Time.time + this.healthDecayPerSecond;
		}
	}

	private bool IsGameOver()
	{
		return this.inventory.Health <= 0;
	}

	private PlayerInventory inventory;

	private SoundEffectManager soundManager;

	private float nextDecay;

	private int healthDecayPerSecond = 1;
}
