/*
 * Handles the Escape key and the quit dialog, with levelLoaded set per scene to choose the
 * behaviour. In scenes 1 and 2, Escape toggles a confirmation window that pauses the game, and
 * CloseSim either quits or returns to the main menu. In scenes 3, 4 and 5, Escape goes straight to
 * another scene.
 */
using UnityEngine;

[System.Serializable]
public class EscapeScript : MonoBehaviour
{
	public int levelLoaded;
	
	public GameObject closeWindow;
	public bool closedShowed;
	
	public void Start ()
	{
		if (levelLoaded == 1 || levelLoaded == 2)
			closeWindow.SetActive(false);
	}
	
	public void Close()
	{
		//close window
		if (closedShowed == false)
		{
			closeWindow.SetActive(true);
			closedShowed = true;
			// A timeScale of 0 freezes time-based play while the window is open, and the else
			// branch sets it back to 1.
			Time.timeScale = 0;
		}
		else if (closedShowed == true)
		{
			closeWindow.SetActive(false);
			closedShowed = false;
			Time.timeScale = 1;
		}
	}
	
	public void CloseSim()
	{
		if (levelLoaded == 1)
		{
			Time.timeScale = 1;
			Application.Quit();
		}
		else if (levelLoaded == 2)
		{
			// timeScale is global and survives scene loads, so it is set back to 1 here as well as
			// on quit.
			Application.LoadLevel("MenuPrincipal");
			Time.timeScale = 1;
		}
	}
	
	public void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && levelLoaded == 1)
		{
			Close ();
		}
		if (Input.GetKeyDown(KeyCode.Escape) && levelLoaded == 2)
		{
			Close ();
		}
		if (Input.GetKeyDown(KeyCode.Escape) && levelLoaded == 3)
		{
			Application.LoadLevel("Definicoes");
		}
		if (Input.GetKeyDown(KeyCode.Escape) && levelLoaded == 4)
		{
			Application.LoadLevel("Sobre");
		}
		if (Input.GetKeyDown(KeyCode.Escape) && levelLoaded == 5)
		{
			Application.LoadLevel("MenuPrincipal");
		}
	}
}
