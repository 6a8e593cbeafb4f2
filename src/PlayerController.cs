/*
 * Reads raw horizontal and vertical input each frame. It snaps the player to one of eight fixed
 * headings, moves it forward along that heading at speed units per second, and sets the running
 * flag whenever any input is nonzero.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	private void Awake()
	{
		this.rb = base.GetComponent<Rigidbody>();
		this.rotation = default(Quaternion);
		// The scene needs an object named guard_mesh with an Animator; the running flag is set on
		// that Animator.
		this.anim = GameObject.Find("guard_mesh").GetComponent<Animator>();
	}

	private void Update()
	{
		float horizontal = Input.GetAxisRaw("Horizontal");
		float vertical = Input.GetAxisRaw("Vertical");
		this.Move(horizontal, vertical);
		this.Animate(horizontal, vertical);
	}

	private void Move(float h, float v)
	{
		// Diagonals are tested before single axes. Forward diagonals face 45 degrees toward the
		// pressed side, while back diagonals face 120 degrees.
		if (v == 1f && h == 1f)
		{
			this.rotation = Quaternion.Euler(0f, 45f, 0f);
			base.transform.rotation = this.rotation;
			// Diagonal moves are not scaled down, so they run at the same 6 units per second as
			// straight ones at the default speed.
			base.transform.Translate(Vector3.forward * Mathf.Abs(h) * this.speed * Time.deltaTime);
			return;
		}
		if (v == 1f && h == -1f)
		{
			this.rotation = Quaternion.Euler(0f, -45f, 0f);
			base.transform.rotation = this.rotation;
			base.transform.Translate(Vector3.forward * Mathf.Abs(h) * this.speed * Time.deltaTime);
			return;
		}
		if (v == -1f && h == -1f)
		{
			this.rotation = Quaternion.Euler(0f, -120f, 0f);
			base.transform.rotation = this.rotation;
			base.transform.Translate(Vector3.forward * Mathf.Abs(h) * this.speed * Time.deltaTime);
			return;
		}
		if (v == -1f && h == 1f)
		{
			this.rotation = Quaternion.Euler(0f, 120f, 0f);
			base.transform.rotation = this.rotation;
			base.transform.Translate(Vector3.forward * Mathf.Abs(h) * this.speed * Time.deltaTime);
			return;
		}
		if (v == 1f)
		{
			this.rotation = Quaternion.Euler(0f, 0f, 0f);
			base.transform.rotation = this.rotation;
			base.transform.Translate(Vector3.forward * Mathf.Abs(v) * this.speed * Time.deltaTime);
			return;
		}
		if (v == -1f)
		{
			this.rotation = Quaternion.Euler(0f, 180f, 0f);
			base.transform.rotation = this.rotation;
			base.transform.Translate(Vector3.forward * Mathf.Abs(v) * this.speed * Time.deltaTime);
			return;
		}
		// These exact tests match key input, where GetAxisRaw gives -1, 0 or 1. A partly tilted
		// stick, such as h of 0.5, matches no branch and does not move the player, yet it still
		// turns the running animation on.
		if (h == 1f)
		{
			this.rotation = Quaternion.Euler(0f, 90f, 0f);
			base.transform.rotation = this.rotation;
			base.transform.Translate(Vector3.forward * Mathf.Abs(h) * this.speed * Time.deltaTime);
			return;
		}
		if (h == -1f)
		{
			this.rotation = Quaternion.Euler(0f, -90f, 0f);
			base.transform.rotation = this.rotation;
			base.transform.Translate(Vector3.forward * Mathf.Abs(h) * this.speed * Time.deltaTime);
		}
	}

	private void Animate(float h, float v)
	{
		this.anim.SetBool("IsRunning", h != 0f || v != 0f);
	}

	private Rigidbody rb;

	public float speed = 6f;

	public float jumpSpeed = 8f;

	public float gravity = 20f;

	public float roateRate = 360f;

	private Vector3 movement = Vector3.zero;

	private Quaternion rotation;

	private Animator anim;
}
