/*
 * Plays the finish clip once at full volume on this object's AudioSource, only when IsSound reads
 * 0.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour 
{
	public AudioClip audioFinishAction;

	public void PlayAudioFinishAction()
	{
		if(PlayerPrefs.GetInt("IsSound") == 0)
		{
			if(audioFinishAction != null)
			{
				audio.clip = audioFinishAction;
				audio.volume = 1;
				audio.loop = false;
				audio.Play();
			}
		}
	}
}
