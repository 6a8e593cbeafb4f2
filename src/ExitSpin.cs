/*
 * When the player enters the exit trigger, this plays the exit sound and moves the player onto the
 * trigger. Update then spins the player about the vertical axis until the timer set by SpinPlayer
 * runs out. At that point it destroys the player object and loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitSpin : MonoBehaviour
{
	private void Start()
	{
		this.sound = Object.FindObjectOfType<SoundEffectManager>();
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			this.sound.PlayEffect(SoundEffectManager.SoundEffects.Exit);
			this.SpinPlayer();
		}
	}

	private void Update()
	{
		if (this.isSpinning)
		{
			// SpinRate is in degrees per second, so the defaults of 180 and 1 s give one half
			// turn.
			this.playerTransform.Rotate(0f, this.SpinRate * Time.deltaTime, 0f);
			if (Time.time >= this.endOfSpin)
			{
				this.isSpinning = false;
				Object.Destroy(this.playerTransform.gameObject);
				SceneManager.LoadScene(1);
			}
		}
	}

	private void SpinPlayer()
	{
		this.playerTransform.position = base.transform.position;
		this.isSpinning = true;
		// The spin ends timeToSpin seconds after the latest entry, e.g. 1 at Time.time 10 ends at 11.
		this.endOfSpin = Time.time + this.timeToSpin;
	}

	public Transform playerTransform;

	public float SpinRate = 180f;

	public float timeToSpin = 1f;

	private bool isSpinning;

	private float endOfSpin;

	private SoundEffectManager sound;
}
