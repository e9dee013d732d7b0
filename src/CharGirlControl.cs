/*
 * Sets the "state" integer on the eyebrow, mouth and hand animators for each expression. Mouth
 * states are 0 in Default, 1 in Sad, 2 in Smile and 3 in Speak. Smile also loops MomSmileAudio
 * when sound is on.
 */
using UnityEngine;

public class CharGirlControl : MonoBehaviour 
{
	public Animator EyeBrowAni;
	public Animator MouthAni;
	public Animator HandAni;

	public AudioClip MomSmileAudio;
	
	void Start () 
	{
	
	}

	
	void Update () 
	{
	
	}

	public void DoneAction()
	{

	}

	public void Smile()
	{ 
		if(PlayerPrefs.GetInt("IsSound") == 0)
		{
			if(MomSmileAudio != null)
			{
				audio.clip = MomSmileAudio;
				audio.volume = 1;
				audio.loop = true;
				audio.Play();
			}
		}

		EyeBrowAni.SetInteger ("state", 0);

		// MouthAni may be left unassigned, so every method checks it. EyeBrowAni and HandAni are
		// used without a check.
		if (MouthAni != null) 
		{
			MouthAni.SetInteger ("state", 2);
		}
	}
	
	public void Sad() 
	{
		// Sad and Default stop the looping smile clip. Speak does not stop the audio, so a smile
		// clip keeps playing through it.
		audio.Stop ();
		HandAni.SetInteger ("state", 0);
		EyeBrowAni.SetInteger ("state", 1);
		if (MouthAni != null) 
		{
			MouthAni.SetInteger ("state", 1);
		}
	}
	
	public void Default() 
	{
		audio.Stop ();
		HandAni.SetInteger ("state", 0);
		EyeBrowAni.SetInteger ("state", 0);

		if (MouthAni != null) 
		{
			MouthAni.SetInteger ("state", 0);
		}
	}
	
	public void Speak()
	{
		HandAni.SetInteger ("state", 0);
		EyeBrowAni.SetInteger ("state", 0);

		if (MouthAni != null) 
		{
			MouthAni.SetInteger ("state", 3);
		}
	}
}
