using UnityEngine;

/// <summary>
/// Moves this object forward along its own axis at speed units per second.
/// </summary>
public class Mover : MonoBehaviour
{
	private void Update()
	{
		base.transform.Translate(Vector3.forward * this.speed * Time.deltaTime);
	}

	public float speed;
}
