/*
 * PlayAudio loops the spray clip when sound is on. Finish stops the clip, plays the finish sound
 * and effect, shows myItem and activates NextItem. It then destroys this object.
 */
using UnityEngine;

public class ActionSprayNail : MonoBehaviour 
{
	public AudioClip audioeff;
	public GameObject myItem;
	public ActiveToPlay NextItem;
	public SoundEffect soundPlay; 
	public  EffDoneAction effManager;
	public Transform effTransform;

	void Start () 
	{
	
	}

	
	void Update () 
	{
	
	}

	public void PlayAudio()
	{
		if(PlayerPrefs.GetInt("IsSound") == 0)
		{
			if(audioeff != null)
			{
				audio.clip = audioeff;
				audio.volume = 1;
				// Because the clip loops, it keeps playing until StopAudio or Finish stops the
				// audio source.
				audio.loop = true;
				audio.Play();
			}
		}
	}

	public void StopAudio()
	{
		audio.Stop ();
	}

	public void Finish()
	{
		audio.Stop ();

		soundPlay.PlayAudioFinishAction();
		effManager.CreatEff(effTransform);
		myItem.SetActive (true);
		NextItem.Active ();

		Destroy(this.gameObject);
	}

}
