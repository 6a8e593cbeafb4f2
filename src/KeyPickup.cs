/*
 * Spins the key each physics step. When the player touches it, it adds one key to the inventory,
 * plays a sound, destroys itself and may show a hint about gates. OpenGate later spends these
 * keys.
 */
using UnityEngine;

public class KeyPickup : MonoBehaviour
{
	private void Start()
	{
		this.soundEffects = Object.FindObjectOfType<SoundEffectManager>();
		this.inventory = Object.FindObjectOfType<PlayerInventory>();
		this.hint = Object.FindObjectOfType<UIHint>();
	}

	private void FixedUpdate()
	{
		// This turn is per physics step, not per second: at Unity's default 0.02 s step, a
		// rotationspeed of 2 gives 100 degrees per second.
		base.transform.Rotate(new Vector3(0f, this.rotationspeed, 0f));
	}

	private void OnTriggerEnter(Collider triggeringObject)
	{
		if (triggeringObject.tag == "Player")
		{
			this.inventory.AddKey();
			this.PlaySoundEffect();
			// Destroy takes effect at the end of the frame, so the hint call below still runs.
			this.DisablePickup();
			if (this.ShowHint)
			{
				this.ShowHintDialog("Use keys to open locked gates.");
			}
		}
	}

	private void PlaySoundEffect()
	{
		SoundEffectManager.SoundEffects clipEnum;
		if (this.ShowHint)
		{
			clipEnum = SoundEffectManager.SoundEffects.Hint;
		}
		else
		{
			clipEnum = SoundEffectManager.SoundEffects.PickupKey;
		}
		this.soundEffects.PlayEffect(clipEnum);
	}

	private void DisablePickup()
	{
		Object.Destroy(base.gameObject);
	}

	private void ShowHintDialog(string hintText)
	{
		this.hint.ShowHint(hintText);
	}

	public float rotationspeed;

	private SoundEffectManager soundEffects;

	private PlayerInventory inventory;

	private UIHint hint;

	public bool ShowHint;
}
