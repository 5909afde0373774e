/*
 * Toggles the stored "Show" preference between 0 and 1 and keeps the button's on/off sprite in
 * step with it.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class OpcaoShowResposta : MonoBehaviour
{
	public Button btShow;
	
	public Sprite imgShowOn;
	public Sprite imgShowOff;
	
	public object Show;
	
	public void Start()
	{
		Inicio ();
	}
	
	public void Inicio()
	{
		Show = PlayerPrefs.GetInt("Show");
		// Show holds a boxed int, so object.Equals compares values; a missing key reads as 0 and
		// shows the off sprite.
		if (object.Equals(Show, 1))
			((Image)btShow.GetComponent(typeof(Image))).sprite = imgShowOn;
		else if (object.Equals(Show, 0) || Show == null)
			((Image)btShow.GetComponent(typeof(Image))).sprite = imgShowOff;
	}
	
	public void ShowConfig()
	{	
		Show = PlayerPrefs.GetInt("Show");
		
		// A stored value other than 0 or 1 leaves both the sprite and the preference unchanged.
		if (object.Equals(Show, 0))
		{
			((Image)btShow.GetComponent(typeof(Image))).sprite = imgShowOn;
			PlayerPrefs.SetInt("Show", 1);
			
			
			Inicio ();
		}
		else if (object.Equals(Show, 1))
		{
			((Image)btShow.GetComponent(typeof(Image))).sprite = imgShowOff;
			PlayerPrefs.SetInt("Show", 0);
			
			Inicio ();
		}
	}
}
