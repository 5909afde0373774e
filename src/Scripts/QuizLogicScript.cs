/*
 * Loads quiz questions from an XML text asset and shows them one at a time, in random order and
 * without repeats. CountQuestions sets the total and the remaining count. Each ReadXml call then
 * picks an unused index, fills the question, description and shuffled answers, and records the
 * index. Once the remaining count reaches zero, ReadXml calls ScoreScript.EndGame instead.
 * GameLogicScript reads sCorrecto to judge answers.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using UnityEngine.UI;

[System.Serializable]
public class QuizLogicScript : MonoBehaviour
{
	public ScoreScript scriptScoreScript;
	
	public Text answerA, answerB, answerC, answerD, Question, questionInfo, description;
	
	public string sQuestion = string.Empty;
	public string sDescription = string.Empty;
	public string sAnswerA = string.Empty;
	public string sAnswerB = string.Empty;
	public string sAnswerC = string.Empty;
	public string sAnswerD = string.Empty;
	public string sCorrecto = string.Empty;
	
	public TextAsset QuizFile;
	
	/// <summary>
	/// Holds the chosen index as a boxed float from Mathf.Round, which ExecuteGame unboxes to float
	/// before casting to int.
	/// </summary>
	public object RandomNum;
	
	public ArrayList ArrQuestionsMade = new ArrayList();
	
	public string[] ArrAleatorio = new string[4];
	
	public XmlDocument xmlDoc;
		
	public int TheEnd;
	public int maxPerguntas;
	
	public void Start()
	{
		CountQuestions ();
		ReadXml ();		
		Debug.Log (TheEnd);
	}
	
	public void ReadXml()
	{
		xmlDoc = new XmlDocument();
		// A null resolver stops the parser from fetching any external resources the XML refers to.
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(QuizFile.text);
		
		if (TheEnd > 0)
		{
			// The int overload of Random.Range excludes the upper bound, so indices run from 0 to
			// maxPerguntas - 1. The loop draws again until it finds an index not yet asked; with
			// 10 questions and 9 asked, it keeps drawing until the last one comes up.
			RandomNum = Mathf.Round(Random.Range(0, maxPerguntas));
			while (ArrQuestionsMade.Contains(RandomNum))
				RandomNum = Mathf.Round(Random.Range(0, maxPerguntas));
			
			ExecuteGame();
			
			ArrQuestionsMade.Add(RandomNum);
			TheEnd--;
			Debug.Log (TheEnd);
		}
		else
		{
			scriptScoreScript.EndGame();
		}
	}
	
	public void ExecuteGame()
	{
		// Every tag list is read at the same index, so each question needs exactly one of each tag
		// for the fields to line up.
		sQuestion = xmlDoc.GetElementsByTagName("question")[(int)(float)RandomNum].InnerText;
		
		sAnswerA = xmlDoc.GetElementsByTagName("answerA")[(int)(float)RandomNum].InnerText;
		sAnswerB = xmlDoc.GetElementsByTagName("answerB")[(int)(float)RandomNum].InnerText;
		sAnswerC = xmlDoc.GetElementsByTagName("answerC")[(int)(float)RandomNum].InnerText;
		sAnswerD = xmlDoc.GetElementsByTagName("answerD")[(int)(float)RandomNum].InnerText;		
		sCorrecto = xmlDoc.GetElementsByTagName("correct")[(int)(float)RandomNum].InnerText;
		sDescription = xmlDoc.GetElementsByTagName("description")[(int)(float)RandomNum].InnerText;
		
		
		Question.text = sQuestion;
		questionInfo.text = sQuestion;
		description.text = sDescription;

		ArrAleatorio = new string[4] {sAnswerA, sAnswerB, sAnswerC, sAnswerD};
		// Shuffling changes only the display order, because answers are checked by text and not by
		// position.
		RandomizeArray(ArrAleatorio);
		
		answerA.text = ArrAleatorio[0];
		answerB.text = ArrAleatorio[1];
		answerC.text = ArrAleatorio[2];
		answerD.text = ArrAleatorio[3];
		
	}
	
	//ESTE METODO SERVE PARA EMBARALHAR AS RESPOSTAS
	public static void RandomizeArray(object[] arr)
	{
		// A Fisher–Yates shuffle: each position, from the end down, swaps with a random position
		// at or before it, so every order is equally likely.
		for (int i = arr.Length - 1; i > 0; i--)
		{
			int secondRandom = Random.Range(0, i+1);
			
			object tmp = arr[i];
			arr[i] = arr[secondRandom];
			arr[secondRandom] = tmp;
		}
	}
	
	public void CountQuestions()
	{
		XmlDocument nrPerguntas = new XmlDocument();
		nrPerguntas.XmlResolver = null;
		nrPerguntas.LoadXml(QuizFile.text);
		
		maxPerguntas = nrPerguntas.GetElementsByTagName("question").Count;

		// TheEnd counts the questions still to ask.
		TheEnd = maxPerguntas;
	}
}
