/*
 * Runs one answer button. A press calls wait, which, if no answer is taken yet, starts a blink
 * coroutine and SelectAnswer side by side. SelectAnswer locks the touched flag on MainGameObject
 * and, after three seconds, checks whether this button's label equals QuizLogicScript.sCorrecto. A
 * match adds a point and schedules NextQuestion, while a miss shows the right answer and ends the
 * game. NextQuestion unlocks the flag, loads a new question and makes all four buttons active
 * again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class GameLogicScript : MonoBehaviour
{
	public QuizLogicScript scriptQuizLogicScript;
	public ScoreScript scriptScoreScript;
	public ButtonLogicScript scriptButtonLogic;
	public TimerScript scriptTimerScript;
	public SelectCorrectScript scriptSelectCorrectScript;
	
	public string answerSelected = string.Empty;
	public string sCorrecto = string.Empty;
	
	public Sprite btNormal, btTouch, btCorrect, btError;
	
	public Text txtAnswerSelected;

	public AudioClip SuspenseAnswer, Correct, Errado;
	public Button Button;
	public Button btA, btB, btC, btD;
		
	public void Start ()
	{
		scriptQuizLogicScript = (QuizLogicScript)GameObject.Find("MainGameObject").GetComponent(typeof(QuizLogicScript));
		scriptScoreScript = (ScoreScript)GameObject.Find("MainGameObject").GetComponent(typeof(ScoreScript));
		scriptButtonLogic = (ButtonLogicScript)GameObject.Find("MainGameObject").GetComponent(typeof(ButtonLogicScript));
		scriptSelectCorrectScript = (SelectCorrectScript)GameObject.Find("MainGameObject").GetComponent(typeof(SelectCorrectScript));
		
		// Saves the current scene name so that MenuLogicScript.RepetirJogo can reload the same
		// mode.
		string valorTipoJogo = Application.loadedLevelName;
		PlayerPrefs.SetString("tipodejogo", valorTipoJogo);
		
		if (Application.loadedLevelName == "GameTime")
			scriptTimerScript = (TimerScript)GameObject.Find("MainGameObject").GetComponent(typeof(TimerScript));
	}
	
	// Butao a piscar
	public IEnumerator BlinkButton ()
	{     
		// Sound defaults to 1 (on) when the preference was never set, and it is read again before
		// each beep.
		int Sound = PlayerPrefs.GetInt("Sound", 1);
		if (Sound == 1)
		GetComponent<AudioSource>().PlayOneShot(SuspenseAnswer);
		yield return new WaitForSeconds(0.5f);
		((Image)Button.GetComponent(typeof(Image))).sprite = btNormal;
		
		yield return new WaitForSeconds(0.5f);
		
		((Image)Button.GetComponent(typeof(Image))).sprite = btTouch;
		Sound = PlayerPrefs.GetInt("Sound", 1);
		if (Sound == 1)
			GetComponent<AudioSource>().PlayOneShot(SuspenseAnswer);
		yield return new WaitForSeconds(0.5f);
		
		((Image)Button.GetComponent(typeof(Image))).sprite = btNormal;
		
		yield return new WaitForSeconds(0.5f);
		
		((Image)Button.GetComponent(typeof(Image))).sprite = btTouch;
		Sound = PlayerPrefs.GetInt("Sound", 1);
		if (Sound == 1)
			GetComponent<AudioSource>().PlayOneShot(SuspenseAnswer);
		// The blink is five half-second waits, 2.5 s in all, so it ends before SelectAnswer's
		// reveal at 3 s.
		yield return new WaitForSeconds(0.5f);
		
		((Image)Button.GetComponent(typeof(Image))).sprite = btNormal;
		
	}
	
	// esperar para piscar
	public void wait()
	{
		// Because of the touched check, further presses during a question do nothing.
		if (scriptButtonLogic.touched == false)
		{
			StartCoroutine(BlinkButton());
			StopCoroutine(BlinkButton());
			StartCoroutine(SelectAnswer());
			StopCoroutine(SelectAnswer());
		}
	}
	
	// Condicao escolher resposta certa ou errada
	public IEnumerator SelectAnswer()
	{
		if (scriptButtonLogic.touched == false)
		{
			scriptButtonLogic.touched = true;
			// The answer is judged by its displayed text, so the XML "correct" value must match
			// one answer string exactly.
			answerSelected = txtAnswerSelected.text;
			sCorrecto = scriptQuizLogicScript.sCorrecto;
			((Image)Button.GetComponent(typeof(Image))).sprite = btTouch;
			
			yield return new WaitForSeconds(3);
			
			if (answerSelected == sCorrecto)
			{
				((Image)Button.GetComponent(typeof(Image))).sprite = btCorrect;
				int Sound = PlayerPrefs.GetInt("Sound", 1);
				if (Sound == 1)
					GetComponent<AudioSource>().PlayOneShot(Correct);
				scriptScoreScript.ScorePlus();
				StartCoroutine(NextQuestion());
			}

			else
			{
				((Image)Button.GetComponent(typeof(Image))).sprite = btError;
				// touched stays true on this path, so no other answer is accepted before GameOver.
				scriptSelectCorrectScript.SelectCorrect();
				int Sound = PlayerPrefs.GetInt("Sound", 1);
				if (Sound == 1)
					GetComponent<AudioSource>().PlayOneShot(Errado);
				yield return new WaitForSeconds(1);
				scriptScoreScript.GameOver();

			}
		}
	}
	
	// Proxima pergunta
	public IEnumerator NextQuestion()             
	{
		// The two-second pause keeps the correct sprite visible before the next question appears.
		yield return new WaitForSeconds(2);
		
		scriptButtonLogic.touched = false;
		scriptQuizLogicScript.ReadXml();
		((Image)Button.GetComponent(typeof(Image))).sprite = btNormal;
		// Any answer button hidden during the last question is made active again.
		BackNormal ();
		
		// In the timed mode the slider is refilled to 10 for each new question.
		if (Application.loadedLevelName == "GameTime")
			scriptTimerScript.slTimer.value = 10;
	}

	// Proxima Pergunta Helps
	public void NextQuestionHelp()             
	{
		// Unlike NextQuestion, this changes neither the score, the touched flag nor the timer.
		scriptQuizLogicScript.ReadXml();
		((Image)Button.GetComponent(typeof(Image))).sprite = btNormal;
		BackNormal();
	}
	
	public void BackNormal()
	{
		btA.gameObject.SetActive(true);
		btB.gameObject.SetActive(true);
		btC.gameObject.SetActive(true);
		btD.gameObject.SetActive(true);
	}
}
