/*
 * Gives a one-time skip: the first call asks the GameLogicScript on btAnswerA to load a new
 * question, then disables the button and clears the flag so later calls do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class HelpNextQuestionScript : MonoBehaviour
{
	public bool nextQuestionOn = true;
	public GameLogicScript scriptGameLogic;
	public Button btNextQuestion;
	
	public void Start ()
	{
		scriptGameLogic = (GameLogicScript)GameObject.Find ("btAnswerA").GetComponent(typeof(GameLogicScript));
	}
	
	public void NextQuestion ()
	{
		if (nextQuestionOn == true)
		{

			scriptGameLogic.NextQuestionHelp();
			
			btNextQuestion.interactable = false;
			nextQuestionOn = false;
		}
	}
}
