/*
 * Redraws the HUD every frame, writing the inventory's key, health and gold counts into three Text
 * objects found by name at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIKeyText : MonoBehaviour
{
	private void Start()
	{
		this.playerInventory = Object.FindObjectOfType<PlayerInventory>();
		// Each of these named objects must exist and carry a Text component.
		this.keyText = GameObject.Find("KeysText").GetComponent<Text>();
		this.healthText = GameObject.Find("HealthText").GetComponent<Text>();
		this.goldText = GameObject.Find("ScoreText").GetComponent<Text>();
	}

	private void Update()
	{
		this.DrawHUD();
	}

	private void DrawHUD()
	{
		this.keyText.text = string.Format("Keys: {0}", this.playerInventory.Keys.ToString());
		this.healthText.text = string.Format("Health: {0}", this.playerInventory.Health.ToString());
		// Gold is shown under the Score label.
		this.goldText.text = string.Format("Score: {0}", this.playerInventory.Gold.ToString());
	}

	private PlayerInventory playerInventory;

	private Text keyText;

	private Text healthText;

	private Text goldText;
}
