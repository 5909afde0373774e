/*
 * Keeps a sound on/off setting in the PlayerPrefs key "Sound" (1 for on, 0 for off) and shows it
 * on a button sprite. Inicio syncs the sprite with the stored value. SoundConfig flips the value
 * and then plays or stops the audio sources found at Awake.
 */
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
		// The sources are collected once, in Awake, so any created later are not played or stopped
		// by SoundConfig.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	}

	public virtual void Inicio()
	{
		// A missing key reads as 1. The write below stores that value, so later reads without a
		// default get the same result.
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
		// After the stored value is flipped, the call to Inicio makes the sprite follow the new
		// value.
		if (RuntimeServices.EqualityOperator(Sound, 0))
		{
			((Image)btSound.GetComponent(typeof(Image))).sprite = imgSound;
			PlayerPrefs.SetInt("Sound", 1);
			Inicio();
			foreach (AudioSource source in allAudioSources)
			{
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
				foreach (AudioSource source in allAudioSources)
				{
					source.Stop();
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
