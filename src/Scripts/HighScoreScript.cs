/*
 * Shows the last game's score and adds it to the running total kept in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class HighScoreScript : MonoBehaviour
{
	public int scoreTotal;
	public int score;
	public Text txtScoreFinal;
	
	public void Start()
	{
		ShowScore();
	}
	
	public void ShowScore()
	{
		
		score = PlayerPrefs.GetInt("score");
		scoreTotal = PlayerPrefs.GetInt("scoretotal");
		// For example, a stored total of 40 and a score of 15 save 55.
		scoreTotal += score;
		PlayerPrefs.SetInt("scoretotal",scoreTotal);
		
		txtScoreFinal.text = "Fizeste " + score.ToString () + " Pontos";
	}

}
