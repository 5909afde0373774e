/*
 * Hides the three game-mode buttons when the scene at build index 1 starts; ShowUI makes them
 * visible again.
 */
using System;

using UnityEngine;

[Serializable]
public class SelectGame : MonoBehaviour
{
	public GameObject btCampanha;

	public GameObject btMaratona;

	public GameObject btRelogio;

	public int levelLoaded;

	public virtual void Start()
	{
		levelLoaded = Application.loadedLevel;
		HideUI();
	}

	public virtual void HideUI()
	{
		if (levelLoaded == 1)
		{
			btCampanha.SetActive(false);
			btMaratona.SetActive(false);
			btRelogio.SetActive(false);
		}
	}

	public virtual void ShowUI()
	{
		btCampanha.SetActive(true);
		btMaratona.SetActive(true);
		btRelogio.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
