/*
 * Fades "WaterClean" by 0.012 alpha per overlapping physics step while audioClean plays without
 * restarting. The object is destroyed at 0.3 or below, which takes about 59 steps from alpha 1.
 * Once it is gone, the drag item resets, the finish feedback plays and charMan smiles. Two seconds
 * later charMan returns to default and finish.Finish runs.
 */
using UnityEngine;

public class CharMan_CleanWaterBotcaurau : MonoBehaviour 
{
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public FinishScreen finish;

	public AudioClip audioClean;

	public CharMan charMan;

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
			
			// Clearing Check stops the finish from repeating during the 2-second wait.
			Check = false;

			charMan.Smile ();

			Invoke("ShowNextGr",2);
		}

	}

	void ShowNextGr()
	{

		// Default runs first so the looping smile clip stops before the finish screen starts.
		charMan.Default ();

		finish.Finish ();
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
			
			if(color.a <=0.3f)
			{
				Destroy (other.gameObject);
			}
		}
	}

}
