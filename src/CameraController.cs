/*
 * Keeps the camera at height 20 and 8 units behind its target each frame, easing toward that spot
 * instead of snapping.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
	private void Start()
	{
		this.offset = 20f;
	}

	private void LateUpdate()
	{
		if (this.target != null)
		{
			Vector3 goal = new Vector3(this.target.position.x, this.offset, this.target.position.z - 8f);
			// At smoothing 5 and 60 fps, the camera closes about a twelfth of the gap per frame.
			base.transform.position = Vector3.Lerp(base.transform.position, goal, this.smoothing * Time.deltaTime);
		}
	}

	public Transform target;

	private float offset;

	public float smoothing = 5f;
}
