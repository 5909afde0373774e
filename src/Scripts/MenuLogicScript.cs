/*
 * Handles the menu buttons. Each scene-changing handler stores a scene name in levelToLoad and
 * asks LoadingScreen to load it, and the three game modes also record the mode under "tipogame".
 * RepetirJogo replays whichever game scene GameLogicScript saved under "tipodejogo".
 */
using UnityEngine;

[System.Serializable]
public class MenuLogicScript : MonoBehaviour
{
	public LoadingScreen scriptLoadingScreen;
	public string loadedLevel;
	
	public string levelToLoad;
	
	public void Start ()
	{
		loadedLevel = Application.loadedLevelName;
		// Requires an object named LoadingScreen in the scene, because every loading handler calls
		// through this reference.
		scriptLoadingScreen = (LoadingScreen)GameObject.Find ("LoadingScreen").GetComponent(typeof(LoadingScreen));
	}
	
	public void Quiz ()
	{
		levelToLoad = "GameQuiz";
		
		string mode = "GameQuiz";
		PlayerPrefs.SetString("tipogame", mode);
		
		scriptLoadingScreen.LoadLevel();		
	}
	
	public void Campanha ()
	{
		levelToLoad = "GameCampanha";
		
		string mode = "GameCampanha";
		PlayerPrefs.SetString("tipogame", mode);
		
		scriptLoadingScreen.LoadLevel();
	}
	
	public void Relogio ()
	{
		levelToLoad = "GameTime";
		
		string mode = "GameTime";
		PlayerPrefs.SetString("tipogame", mode);
		
		scriptLoadingScreen.LoadLevel();
	}
	
	public void Definicoes ()
	{
		levelToLoad = "Definicoes";
		scriptLoadingScreen.LoadLevel();
	}

	public void TermosUso ()
	{
		// Opens an external web page in the system browser instead of loading a scene.
		Application.OpenURL("https://www.quizstudio.example/termos-de-uso.html");
	}

	public void Privacidade ()
	{
		Application.OpenURL("https://www.quizstudio.example/declaracao-de-privacidade.html");
	}
	
	public void Creditos ()
	{
		levelToLoad = "Creditos";
		scriptLoadingScreen.LoadLevel();
	}
	
	public void MenuPrincipal ()
	{
		levelToLoad = "MenuPrincipal";
		scriptLoadingScreen.LoadLevel();
	}
	
	public void RepetirJogo ()
	{
		// This key differs from the "tipogame" key written above; GameLogicScript.Start writes
		// this one.
		string PlayAgain = PlayerPrefs.GetString("tipodejogo");
		
		levelToLoad = PlayAgain;
		scriptLoadingScreen.LoadLevel();
	}
}
