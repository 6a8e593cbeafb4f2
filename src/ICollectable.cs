/*
 * Contract for a pickup: collect it, play its sound, remove it.
 */
using UnityEngine;

public interface ICollectable
{
	void Collect();

	void PlaySoundEffect();

	void RemoveCollectable();
}
