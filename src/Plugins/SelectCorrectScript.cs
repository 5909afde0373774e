/*
 * Provides help features for four answer buttons, matching each one against the correct answer
 * text read from the QuizLogicScript on "MainGameObject". SelectCorrect marks the correct button,
 * FillOptions opens a percentage panel that gives the correct answer the largest share, and
 * Hide2Wrong hides two wrong buttons. The correct button is found by comparing label text, so the
 * labels must be set before any of these run.
 */
using System;
using System.Collections.Generic;

using Boo.Lang.Runtime;

using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[Serializable]
public class SelectCorrectScript : MonoBehaviour
{
	public QuizLogicScript scriptQuizLogicScript;

	public Button btA;

	public Button btB;

	public Button btC;

	public Button btD;

	public Sprite correct;

	public string sCorrecto = string.Empty;

	public Text btAtext;

	public Text btBtext;

	public Text btCtext;

	public Text btDtext;

	public Text txtA;

	public Text txtB;

	public Text txtC;

	public Text txtD;

	public Text txtAper;

	public Text txtBper;

	public Text txtCper;

	public Text txtDper;

	public int perA;

	public int perB;

	public int perC;

	public int perD;

	public Slider perGraficoA;

	public Slider perGraficoB;

	public Slider perGraficoC;

	public Slider perGraficoD;

	public List<int> PerGrupo = new List<int>();

	public object Show;

	public GameObject ShowProbabilidade;

	public Button btProbabilidade;

	public Button btHalfChance;

	public virtual void Start()
	{
		scriptQuizLogicScript = (QuizLogicScript)GameObject.Find("MainGameObject").GetComponent(typeof(QuizLogicScript));
		string levelReference = Application.loadedLevelName;
		// In these two scenes the percentage panel starts hidden.
		if (levelReference == "GameCampanha" || levelReference == "GameTime")
		{
			ShowProbabilidade.SetActive(false);
		}
	}

	public virtual void SelectCorrect()
	{
		Show = PlayerPrefs.GetInt("Show");
		// Show holds a boxed int, so the comparison goes through the Boo runtime; only the value 1
		// turns on highlighting.
		if (RuntimeServices.EqualityOperator(Show, 1))
		{
			sCorrecto = scriptQuizLogicScript.sCorrecto;
			// Every button whose label equals the correct text gets the correct sprite, so
			// duplicate labels would all be marked.
			if (btAtext.text == sCorrecto)
			{
				((Image)btA.GetComponent(typeof(Image))).sprite = correct;
			}
			if (btBtext.text == sCorrecto)
			{
				((Image)btB.GetComponent(typeof(Image))).sprite = correct;
			}
			if (btCtext.text == sCorrecto)
			{
				((Image)btC.GetComponent(typeof(Image))).sprite = correct;
			}
			if (btDtext.text == sCorrecto)
			{
				((Image)btD.GetComponent(typeof(Image))).sprite = correct;
			}
		}
	}

	public virtual void AutomaticShow()
	{
		sCorrecto = scriptQuizLogicScript.sCorrecto;
		CalculatePercentagem();
		// The correct answer always gets PerGrupo[1], the largest share. The other three shares go
		// to the remaining buttons in a fixed order for each case. If no label matches, nothing is
		// updated.
		if (btAtext.text == sCorrecto)
		{
			txtAper.text = PerGrupo[1] + "%";
			txtBper.text = PerGrupo[3] + "%";
			txtCper.text = PerGrupo[4] + "%";
			txtDper.text = PerGrupo[2] + "%";
			perGraficoA.value = PerGrupo[1];
			perGraficoB.value = PerGrupo[3];
			perGraficoC.value = PerGrupo[4];
			perGraficoD.value = PerGrupo[2];
		}
		if (btBtext.text == sCorrecto)
		{
			txtAper.text = PerGrupo[4] + "%";
			txtBper.text = PerGrupo[1] + "%";
			txtCper.text = PerGrupo[2] + "%";
			txtDper.text = PerGrupo[3] + "%";
			perGraficoA.value = PerGrupo[4];
			perGraficoB.value = PerGrupo[1];
			perGraficoC.value = PerGrupo[2];
			perGraficoD.value = PerGrupo[3];
		}
		if (btCtext.text == sCorrecto)
		{
			txtAper.text = PerGrupo[3] + "%";
			txtBper.text = PerGrupo[4] + "%";
			txtCper.text = PerGrupo[1] + "%";
			txtDper.text = PerGrupo[2] + "%";
			perGraficoA.value = PerGrupo[3];
			perGraficoB.value = PerGrupo[4];
			perGraficoC.value = PerGrupo[1];
			perGraficoD.value = PerGrupo[2];
		}
		if (btDtext.text == sCorrecto)
		{
			txtAper.text = PerGrupo[4] + "%";
			txtBper.text = PerGrupo[2] + "%";
			txtCper.text = PerGrupo[3] + "%";
			txtDper.text = PerGrupo[1] + "%";
			perGraficoA.value = PerGrupo[4];
			perGraficoB.value = PerGrupo[2];
			perGraficoC.value = PerGrupo[3];
			perGraficoD.value = PerGrupo[1];
		}
	}

	public virtual void FillOptions()
	{
		// Copies the current labels into the panel before the percentages are computed and shown.
		txtA.text = "A: " + btAtext.text;
		txtB.text = "B: " + btBtext.text;
		txtC.text = "C: " + btCtext.text;
		txtD.text = "D: " + btDtext.text;
		AutomaticShow();
		ShowProbabilidade.SetActive(true);
		// The button is disabled here so this help is used once.
		btProbabilidade.interactable = false;
	}

	public virtual void CalculatePercentagem()
	{
		// Index 0 holds the total of 100; indices 1 to 4 are filled in below.
		PerGrupo.Add(100);
		PerGrupo.Add(0);
		PerGrupo.Add(0);
		PerGrupo.Add(0);
		PerGrupo.Add(0);
		// Random.Range with ints excludes the upper bound, so the correct answer gets 49 to 54.
		// For example, with 50: sobra is 50, perOD is 50*50/100 = 25, perOC is 25*50/150 = 8 after
		// integer division, and the last share is 100 - 83 = 17. The four shares always sum to
		// 100.
		int perO = Random.Range(49, 55);
		PerGrupo[1] = perO;
		int sobra = PerGrupo[0] - perO;
		int perOD = sobra * perO / 100;
		PerGrupo[2] = perOD;
		int perOC = perOD * perO / 150;
		PerGrupo[3] = perOC;
		int sobraA = 100 - (perO + perOD + perOC);
		PerGrupo[4] = sobraA;
	}

	public virtual void CloseProbabilidade()
	{
		ShowProbabilidade.SetActive(false);
	}

	public virtual void Hide2Wrong()
	{
		sCorrecto = scriptQuizLogicScript.sCorrecto;
		// Each case keeps the correct button and one fixed wrong one: A keeps D, B keeps C, C
		// keeps A, and D keeps C.
		if (btAtext.text == sCorrecto)
		{
			btA.gameObject.SetActive(true);
			btB.gameObject.SetActive(false);
			btC.gameObject.SetActive(false);
			btD.gameObject.SetActive(true);
		}
		if (btBtext.text == sCorrecto)
		{
			btB.gameObject.SetActive(true);
			btA.gameObject.SetActive(false);
			btC.gameObject.SetActive(true);
			btD.gameObject.SetActive(false);
		}
		if (btCtext.text == sCorrecto)
		{
			btC.gameObject.SetActive(true);
			btB.gameObject.SetActive(false);
			btA.gameObject.SetActive(true);
			btD.gameObject.SetActive(false);
		}
		if (btDtext.text == sCorrecto)
		{
			btD.gameObject.SetActive(true);
			btC.gameObject.SetActive(true);
			btB.gameObject.SetActive(false);
			btA.gameObject.SetActive(false);
		}
		btHalfChance.interactable = false;
	}

	public virtual void Main()
	{
	}
}
