using UnityEngine;

public class OpenGate : MonoBehaviour
{
	private void Start()
	{
		this.animator = base.GetComponent<Animator>();
		this.inventory = Object.FindObjectOfType<PlayerInventory>();
		this.sounds = Object.FindObjectOfType<SoundEffectManager>();
	}

	private void OnTriggerEnter(Collider triggeringEntity)
	{
		// Opens once, only for a player holding a key; that entry spends one key, and the animator
		// bool drives the opening.
		if (triggeringEntity.tag == "Player" && this.inventory.HasKey() && !this.isOpen)
		{
			this.isOpen = true;
			this.inventory.ConsumeKey();
			this.sounds.PlayEffect(SoundEffectManager.SoundEffects.OpenGate);
			this.animator.SetBool("isOpening", true);
		}
	}

	private Animator animator;

	private bool isOpen;

	private PlayerInventory inventory;

	private SoundEffectManager sounds;

	private bool isClosed = true;
}
