/*
 * Adds extra time to the shared timer slider once, through MoreTime.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class HelpTempo : MonoBehaviour
{
	public TimerScript scriptTimerScript;
	public bool TimeOn = true;
	public Button btTime;
	
	public void Start ()
	{
		scriptTimerScript = (TimerScript)GameObject.Find ("MainGameObject").GetComponent(typeof(TimerScript));
	}
	
	public void Update ()
	{

	}
	
	public void MoreTime()
	{
		
		if (TimeOn == true)
		{
			btTime.interactable = false;
			
			float tempoHelp = scriptTimerScript.slTimer.value;
			
			// Adds 5 but caps the value at 10: a value of 3 becomes 8, while 7 becomes 10.
			if (tempoHelp > 5)
			{
				scriptTimerScript.slTimer.value = 10; 		
			}
			else
				scriptTimerScript.slTimer.value = (scriptTimerScript.slTimer.value) + 5;
		}
	}
}
