/*
 * Toggles the "SMS" preference between 0 and 1 with matching sprites; ControlHelpScript reads this
 * value to choose between the SMS and half-chance help buttons.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class OpcaoShowSMS : MonoBehaviour
{
	public Button btSMS;
	
	public Sprite imgSMSOn;
	public Sprite imgSMSOff;
	
	public object SMS;
	
	public void Start()
	{
		Inicio ();
	}
	
	public void Inicio()
	{
		SMS = PlayerPrefs.GetInt("SMS");
		if (object.Equals(SMS, 1))
			((Image)btSMS.GetComponent(typeof(Image))).sprite = imgSMSOn;
		else if (object.Equals(SMS, 0) || SMS == null)
			((Image)btSMS.GetComponent(typeof(Image))).sprite = imgSMSOff;
	}
	
	public void ShowConfig()
	{
		
		SMS = PlayerPrefs.GetInt("SMS");
		
		if (object.Equals(SMS, 0))
		{
			((Image)btSMS.GetComponent(typeof(Image))).sprite = imgSMSOn;
			PlayerPrefs.SetInt("SMS", 1);
			
			// Inicio reads the saved value again, so the sprite reflects what PlayerPrefs now
			// holds.
			Inicio ();
		}
		else if (object.Equals(SMS, 1))
		{
			((Image)btSMS.GetComponent(typeof(Image))).sprite = imgSMSOff;
			PlayerPrefs.SetInt("SMS", 0);
			
			Inicio ();
		}
	}
}
