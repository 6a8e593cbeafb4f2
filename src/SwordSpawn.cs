/*
 * Handles the player's two attacks. Holding Fire1 spawns a flying-sword prefab at most once every
 * rateOfFire seconds. Fire2 spends a potion to destroy every Enemy-tagged collider within 5 units
 * of the player, and shows a particle effect that a coroutine hides two seconds later.
 */
using UnityEngine;
using System.Collections;

public class SwordSpawn : MonoBehaviour
{
	private void Start()
	{
		// This takes the first SwordSpawn found, and swords appear at that object's position.
		this.swordSpawn = Object.FindObjectOfType<SwordSpawn>();
		this.inventory = Object.FindObjectOfType<PlayerInventory>();
		this.playerTransform = GameObject.FindGameObjectWithTag("Player").transform;
		this.sound = Object.FindObjectOfType<SoundEffectManager>();
	}

	private void Update()
	{
		if (Input.GetButton("Fire1") && Time.time >= this.nextFireTime)
		{
			this.SpawnFlyingSword();
		}
		// Each press of Fire2 casts once and spends one potion, if HasPotion is true.
		if (Input.GetButtonDown("Fire2") && this.inventory.HasPotion())
		{
			this.UseMagic();
		}
	}

	private void UseMagic()
	{
		this.particles.SetActive(true);
		this.PlaySoundEffect();
		float radius = 5f;
		Collider[] colliders = Physics.OverlapSphere(this.playerTransform.position, radius);
		for (int i = 0; i < colliders.Length; i++)
		{
			if (colliders[i].CompareTag("Enemy"))
			{
				Object.Destroy(colliders[i].gameObject);
			}
		}
		this.inventory.ConsumePotion();
		// A second cast within 2 seconds starts another coroutine, and the earlier one hides the
		// particles early.
		base.StartCoroutine(this.Pause(2f));
	}

	private IEnumerator Pause(float seconds)
	{
		yield return new WaitForSeconds(seconds);
		this.particles.SetActive(false);
	}

	private void SpawnFlyingSword()
	{
		Object.Instantiate<GameObject>(this.flyingSword, this.swordSpawn.transform.position, base.transform.rotation);
		// At 0.5 s, holding Fire1 from time 0 spawns swords at 0, 0.5, 1.0 and so on, rounded up
		// to frame times.
		this.nextFireTime = Time.time + this.rateOfFire;
	}

	private void PlaySoundEffect()
	{
		this.sound.PlayEffect(SoundEffectManager.SoundEffects.Spell);
	}

	public GameObject flyingSword;

	private SwordSpawn swordSpawn;

	private PlayerInventory inventory;

	private Transform playerTransform;

	public GameObject particles;

	public float rateOfFire = 0.5f;

	private float nextFireTime;

	private SoundEffectManager sound;
}
