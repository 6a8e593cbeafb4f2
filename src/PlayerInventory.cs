/*
 * Holds the player's keys, gold, health and potions as public counters that pickups, hazards and
 * the HUD read and change. When health falls to zero or below, TakeDamage calls
 * GameOverManager.GameOver.
 */
using UnityEngine;

public class PlayerInventory : MonoBehaviour
{
	private void Start()
	{
		this.game = Object.FindObjectOfType<GameOverManager>();
	}

	private void Update()
	{
	}

	public bool HasKey()
	{
		return this.Keys > 0;
	}

	public void ConsumeKey()
	{
		// The guard keeps the key count from ever going below zero.
		if (this.Keys > 0)
		{
			this.Keys--;
		}
	}

	public void AddKey()
	{
		this.Keys++;
	}

	public void TakeDamage(int pointsToDeduct)
	{
		this.Health -= pointsToDeduct;
		if (this.Health <= 0)
		{
			this.game.GameOver();
		}
	}

	public void AddScore(int amountToAdd)
	{
		this.Gold += amountToAdd;
	}

	public void AddHealth(int amountToAdd)
	{
		this.Health += amountToAdd;
	}

	public void AddPotions(int amountToAdd)
	{
		this.Potions += amountToAdd;
	}

	public bool HasPotion()
	{
		return this.Potions > 0;
	}

	public void ConsumePotion()
	{
		this.Potions--;
	}

	private GameOverManager game;

	public int Keys;

	public int Gold;

	public int Health;

	public int Potions;
}
