/*
 * Sets the eyebrow and mouth animator "state" integers for four expressions. Smile loops
 * audioSmile when "IsSound" is 0. Sad and Default stop the audio source.
 */
using UnityEngine;

public class CharMan : MonoBehaviour 
{ 
	public Animator EyeBrow;
	public Animator MouthAni;

	public AudioClip audioSmile;
	
	void Start () 
	{
	
	}

	
	void Update () 
	{
	
	}

	/// <summary>
	/// Speak leaves a looping smile clip playing, because only Sad and Default stop the audio.
	/// </summary>
	public void Speak()
	{
		EyeBrow.SetInteger ("state", 0);
		MouthAni.SetInteger ("state", 3);
	}
	
	public void Sad() 
	{
		audio.Stop ();
		EyeBrow.SetInteger ("state", 1);
		MouthAni.SetInteger ("state", 1);
	}
	
	public void Default() 
	{
		audio.Stop ();
		EyeBrow.SetInteger ("state", 0);
		MouthAni.SetInteger ("state", 0);
	}
	
	public void Smile() 
	{
		if(PlayerPrefs.GetInt("IsSound") == 0)
		{
			if(audioSmile != null)
			{
				audio.clip = audioSmile;
				audio.volume = 1;
				audio.loop = true;
				audio.Play();
			}
		}

		EyeBrow.SetInteger ("state", 0);
		MouthAni.SetInteger ("state", 2);
	}
}
