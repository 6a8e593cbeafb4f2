/*
 * GameOver loads the scene at build index 0; PlayerInventory calls it when health drops to zero or
 * below.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverManager : MonoBehaviour
{
	private void Awake()
	{
		this.anim = base.GetComponent<Animator>();
	}

	public void GameOver()
	{
		SceneManager.LoadScene(0);
	}
    private Animator anim;
}
