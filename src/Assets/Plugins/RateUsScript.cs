/*
 * Shows a rate-us prompt on every tenth start of the scene, unless the player has already rated or
 * declined. Two PlayerPrefs keys hold the state: "rateUs" counts starts down, and "activeRateUs"
 * holds 2 while asking is allowed and 1 once the player has rated or said no thanks.
 */
using System;

using UnityEngine;

[Serializable]
public class RateUsScript : MonoBehaviour
{
	public int numBeforeAsking;

	public int ActiveorNot = 2;

	public string urlRate = string.Empty;

	public int numBetweenAsk = 10;

	public GameObject maskRateUs;

	public virtual void Start()
	{
		maskRateUs.SetActive(false);
		// Must run before ActiveRateUs, which only shows the prompt when the flag is 2.
		TesteNoThanks();
		ActiveRateUs();
		Debug.Log(ActiveorNot);
	}

	public virtual void ActiveRateUs()
	{
		numBeforeAsking = PlayerPrefs.GetInt("rateUs");
		// Zero means the key is unset or the prompt has just fired. With numBetweenAsk at 10, the
		// stored count becomes 9 here, so the prompt shows when the count next reaches 0, ten
		// starts later.
		if (numBeforeAsking == 0)
		{
			numBeforeAsking = numBetweenAsk;
			PlayerPrefs.SetInt("rateUs", numBeforeAsking);
		}
		numBeforeAsking--;
		PlayerPrefs.SetInt("rateUs", numBeforeAsking);
		if (numBeforeAsking <= 0 && ActiveorNot == 2)
		{
			maskRateUs.SetActive(true);
		}
	}

	public virtual void RateUs()
	{
		ActiveorNot = 1;
		PlayerPrefs.SetInt("activeRateUs", ActiveorNot);
		maskRateUs.SetActive(false);
		Application.OpenURL(urlRate);
	}

	public virtual void AskLater()
	{
		maskRateUs.SetActive(false);
	}

	public virtual void TesteNoThanks()
	{
		ActiveorNot = PlayerPrefs.GetInt("activeRateUs");
		// GetInt returns 0 for a missing key, so the first run starts in the asking state.
		if (ActiveorNot == 0)
		{
			ActiveorNot = 2;
			PlayerPrefs.SetInt("activeRateUs", ActiveorNot);
		}
	}

	public virtual void NoThanks()
	{
		ActiveorNot = 1;
		PlayerPrefs.SetInt("activeRateUs", ActiveorNot);
		maskRateUs.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
