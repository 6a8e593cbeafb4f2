using UnityEngine;
using UnityEngine.SceneManagement;

public class StartMenuManager : MonoBehaviour
{
	/// <summary>
	/// Starts the game by loading the scene at build index 1 from a button click.
	/// </summary>
	public void OnStartGame_Click()
	{
		SceneManager.LoadScene(1);
	}
}
