/*
 * Drains a countdown slider by 0.1 on each tick while the answer buttons are untouched. When the
 * slider reaches 0, it calls GameOver on the ScoreScript of "MainGameObject".
 */
using System;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TimerScript : MonoBehaviour
{
	public ButtonLogicScript scriptButtonLogic;

	public Slider slTimer;

	public float time;

	public ScoreScript scriptScoreScript;

	public virtual void Start()
	{
		scriptScoreScript = (ScoreScript)GameObject.Find("MainGameObject").GetComponent(typeof(ScoreScript));
		scriptButtonLogic = (ButtonLogicScript)GameObject.Find("MainGameObject").GetComponent(typeof(ButtonLogicScript));
	}

	public virtual void Update()
	{
	}

	public virtual void Timer()
	{
		if (!scriptButtonLogic.touched)
		{
			slTimer.value = slTimer.value - 0.1f;
		}
		time = slTimer.value;
		// This is an exact comparison, and it repeats each tick, so GameOver is called on every
		// tick while the value stays at 0.
		if (time == 0)
		{
			scriptScoreScript.GameOver();
		}
	}

	public virtual void Main()
	{
		// The first tick comes after 1 second, then one every 0.1 second.
		InvokeRepeating("Timer", 1, 0.1f);
	}
}
