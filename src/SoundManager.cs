using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;
	public List<AudioClip> clips;
	AudioSource audioSource;

	void Awake(){
		instance = this;
		audioSource = GetComponent<AudioSource> ();
	}

	/// <summary>
	/// Plays the clip of this name from the clip list.
	/// </summary>
	public static void PlaySFX(string clipName){
		instance.audioSource.clip = instance.clips.Find (c => c.name == clipName);
		instance.audioSource.Play ();
	}
}
