using UnityEngine;

/// <summary>
/// Contract for objects that can put a text hint in front of the player.
/// </summary>
public interface IHintable
{
	void ShowHintDialog(string hintText);
}
