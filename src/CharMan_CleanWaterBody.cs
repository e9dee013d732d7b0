/*
 * Each physics step that overlaps "WaterClean" fades it by 0.012 alpha, and the object is
 * destroyed at 0.5 or below. From alpha 1 that takes about 42 steps. Once it is gone, Update
 * resets this object's DrapItem, plays the finish feedback and makes CharMan smile. Two seconds
 * later ShowNextGr enables NextGr and destroys CurrentGr.
 */
using UnityEngine;

public class CharMan_CleanWaterBody : MonoBehaviour 
{
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public GameObject CurrentGr;
	public GameObject NextGr;

	public AudioClip audioClean;

	public CharMan CharMan;
	public bool StopSad;

	bool Check;

	void Start () 
	{
	
	}

	
	void Update () 
	{
		if(Time.timeScale == 0)
			return;

		if(Check && GameObject.Find("WaterClean") == null)
		{
			gameObject.GetComponent<DrapItem>().StopMove(true);
			gameObject.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			
			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransform);
			
			Check = false;

			CharMan.Smile ();

			// The 2-second delay leaves the smile and its looping clip running until ShowNextGr
			// switches the expression.
			Invoke("ShowNextGr",2);
		}

	}

	void ShowNextGr()
	{
		// StopSad chooses which expression follows the smile: Default when it is set, Sad
		// otherwise. Both stop the smile clip.
		if(!StopSad)
		{
			CharMan.Sad ();
		}
		else
		{
			CharMan.Default ();
		}

		NextGr.SetActive (true);
		Destroy (CurrentGr);
	}

	void OnTriggerStay2D(Collider2D other)
	
	{
		if(other.gameObject.name == "WaterClean")
		{
			Check = true;

			if(PlayerPrefs.GetInt("IsSound") == 0)
			{
				if(audioClean != null)
				{
					// The isPlaying check keeps each stay callback from restarting the clip. It
					// plays to its end before it can start again.
					if(!audio.isPlaying)
					{
						audio.clip = audioClean;
						audio.volume = 1;
						audio.loop = false;
						audio.Play();
					}
				}
			}

			Color color;
			color = other.GetComponent<SpriteRenderer>().color;
			color = new Color (color.r, color.g, color.b, color.a - 0.012f);
			other.GetComponent<SpriteRenderer>().color = color;
			
			if(color.a <=0.5f)
			{
				Destroy (other.gameObject);
			}
		}
	}

}
