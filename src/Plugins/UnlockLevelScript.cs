/*
 * Shows the total score stored under the PlayerPrefs key "scoretotal", which reads as 0 when the
 * key is missing.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class UnlockLevelScript : MonoBehaviour
{
	public int scoreTotal;

	public Text txtScoreTotal;

	public virtual void Start()
	{
		TotalScore();
	}

	public virtual void TotalScore()
	{
		scoreTotal = PlayerPrefs.GetInt("scoretotal");
		txtScoreTotal.text = string.Empty + scoreTotal;
	}

	public virtual void Main()
	{
	}
}
