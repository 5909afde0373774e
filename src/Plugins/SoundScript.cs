using System;

using Boo.Lang.Runtime;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SoundScript : MonoBehaviour
{
	public Button btSound;

	public Sprite imgSound;

	public Sprite imgSoundOff;

	private AudioSource[] allAudioSources;

	public object Sound;

	public virtual void Start()
	{
		Inicio();
	}

	public virtual void Awake()
	{
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	}

	public virtual void Inicio()
	{
		Sound = PlayerPrefs.GetInt("Sound", 1);
		if (RuntimeServices.EqualityOperator(Sound, 1) || RuntimeServices.EqualityOperator(Sound, null))
		{
			((Image)btSound.GetComponent(typeof(Image))).sprite = imgSound;
			PlayerPrefs.SetInt("Sound", 1);
		}
		else
		{
			if (RuntimeServices.EqualityOperator(Sound, 0))
			{
				((Image)btSound.GetComponent(typeof(Image))).sprite = imgSoundOff;
				PlayerPrefs.SetInt("Sound", 0);
			}
		}
	}

	public virtual void SoundConfig()
	{
		Sound = PlayerPrefs.GetInt("Sound");
		if (RuntimeServices.EqualityOperator(Sound, 0))
		{
			((Image)btSound.GetComponent(typeof(Image))).sprite = imgSound;
			PlayerPrefs.SetInt("Sound", 1);
			Inicio();
			for (int i = 0, source_Length = allAudioSources.Length; i < source_Length; i++)
			{
				var source = allAudioSources[i];
				source.Play();
			}
		}
		else
		{
			if (RuntimeServices.EqualityOperator(Sound, 1))
			{
				((Image)btSound.GetComponent(typeof(Image))).sprite = imgSoundOff;
				PlayerPrefs.SetInt("Sound", 0);
				Inicio();
				for (int i1 = 0, source_Length1 = allAudioSources.Length; i1 < source_Length1; i1++)
				{
					var source1 = allAudioSources[i1];
					source1.Stop();
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
