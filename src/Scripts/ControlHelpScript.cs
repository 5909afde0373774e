/*
 * Shows exactly one of two help buttons, depending on the stored "SMS" preference, which is read
 * on start and again whenever ShowOption is called.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ControlHelpScript : MonoBehaviour
{
	public Button btSMS;
	public Button btHalfChance;

	public int helpOption;
	
	public void Start ()
	{
		ShowOption ();
	}

	public void ShowOption()
	{
		helpOption = PlayerPrefs.GetInt("SMS");
		// A missing key reads as 0, so the half-chance button is the default.
		if (helpOption == 0)
		{
			btSMS.gameObject.SetActive(false);
			btHalfChance.gameObject.SetActive(true);
		}
		else
		{
			btSMS.gameObject.SetActive(true);
			btHalfChance.gameObject.SetActive(false);
		}
	}
}
