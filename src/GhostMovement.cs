/*
 * Each frame this turns toward the player, then moves forward at speed units per second, so it
 * chases the player.
 */
using UnityEngine;

public class GhostMovement : MonoBehaviour
{
	private void Start()
	{
		this.playerTransform = GameObject.FindGameObjectWithTag("Player").transform;
	}

	private void Update()
	{
		this.RotateToPlayer();
		this.Move();
	}

	private void RotateToPlayer()
	{
		// Once the player object is destroyed, the last heading is kept and the object goes on
		// moving straight.
		if (this.playerTransform != null)
		{
			Vector3 direction = this.playerTransform.position - base.transform.position;
			base.transform.rotation = Quaternion.LookRotation(direction);
		}
	}

	private void Move()
	{
		base.transform.Translate(Vector3.forward * this.speed * Time.deltaTime);
	}

	private Transform playerTransform;

	public float speed;

	public float rotateSpeed;
}
