/*
 * Tracks score and level for one quiz game. Each ScorePlus adds 10 points, and every fifth one
 * raises the level and shows a level banner. EndGame saves the score under the PlayerPrefs key
 * "score" and loads the "GameOver" scene.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

[Serializable]
public class ScoreScript : MonoBehaviour
{
	public int score;

	public int level = 1;

	public int qNum = 5;

	public Text txtNivel;

	public Text txtScore;

	public GameObject infoNivel;

	public GameObject infoGameOver;

	public AudioClip NivelUp;

	public string NivelPlayer = string.Empty;

	public virtual void Start()
	{
		txtScore.text = "0 Pts";
	}

	public virtual void ScorePlus()
	{
		score += 10;
		txtScore.text = score.ToString() + " Pts";
		Nivel();
	}

	public virtual void GameOver()
	{
		infoGameOver.SetActive(true);
	}

	public virtual void EndGame()
	{
		PlayerPrefs.SetInt("score", score);
		Application.LoadLevel("GameOver");
	}

	public virtual void Nivel()
	{
		// Counts down five answers per level; after five calls the score is 50 and the level is 2.
		qNum--;
		if (qNum <= 0)
		{
			level++;
			ShowNivel();
			qNum = 5;
		}
	}

	public virtual void ShowNivel()
	{
		// Defaults to 1, so the level-up sound plays unless sound was turned off.
		int NivelUpSound = PlayerPrefs.GetInt("Sound", 1);
		if (NivelUpSound == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(NivelUp);
		}
		txtNivel.text = string.Empty + level;
		infoNivel.SetActive(true);
	}

	public virtual void HideNivel()
	{
		infoNivel.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
