/*
 * Instantiates the ghost prefab at spawnLocation whenever Time.time passes nextSpawn. Each spawn
 * then schedules the next one spawnRate seconds later.
 */
using UnityEngine;

public class SpawnGhosts : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (Time.time > this.nextSpawn)
		{
			this.Spawn();
		}
	}

	private void Spawn()
	{
		Object.Instantiate<GameObject>(this.ghost, this.spawnLocation.position, this.spawnLocation.rotation);
		this.nextSpawn = Time.time + this.spawnRate;
	}

	public Transform spawnLocation;

	public GameObject ghost;

	public float spawnRate;

	public float lastSpawn;

	private float nextSpawn;
}
