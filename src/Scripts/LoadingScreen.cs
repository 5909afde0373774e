/*
 * Shows a loading panel and loads the scene named by MenuLogicScript.levelToLoad asynchronously,
 * updating a progress bar every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class LoadingScreen : MonoBehaviour
{
	public MenuLogicScript scriptMenuLogic;
	
	public int loadedProgress = 0;
	public GameObject background;
	public Text progressText;
	public Slider progressBar;
	
	public void Start()
	{
		background.SetActive(false);
		
		scriptMenuLogic = (MenuLogicScript)GameObject.Find("MainGameObject").GetComponent(typeof(MenuLogicScript));
	}
	
	public void LoadLevel()
	{
		// The name is read at call time, so MenuLogicScript must set levelToLoad before calling
		// this.
		StartCoroutine(DisplayLoadingScreen(scriptMenuLogic.levelToLoad));
	}
		
	public IEnumerator DisplayLoadingScreen(string level)
	{
		background.SetActive(true);
		progressBar.value = loadedProgress;
		AsyncOperation async = Application.LoadLevelAsync(level);
		while (!async.isDone)
		{ 
			// async.progress runs from 0 to 1 and is scaled by 10, then truncated, so 0.45 shows
			// as 4.
			loadedProgress = (int)(async.progress * 10);
			progressBar.value = loadedProgress;
			Debug.Log("Progress: " + loadedProgress);
			// Yielding null updates the bar once per frame until the load completes.
			yield return null;
		}
	}
}
