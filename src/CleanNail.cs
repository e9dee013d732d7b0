/*
 * While this trigger overlaps "NailClean2", each physics step fades it by 0.015 and plays audioeff
 * without restarting the clip. At 0.4 or below, about 40 steps from alpha 1, the object spawns
 * effDone and is destroyed. Update then resets Parent's drag item and plays the finish feedback.
 * CharGirl smiles, and after 2 seconds she returns to default and NextItem activates.
 */
using UnityEngine;

public class CleanNail : MonoBehaviour
{
	public AudioClip audioeff;
	public ActiveToPlay NextItem;
	public GameObject effDone;
	public GameObject Parent;
	public	SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public CharGirlControl CharGirl;

	
	bool Check;

	void Start () 
	{
	
	}

	
	void Update () 
	{
		if(Time.timeScale == 0)
			return;

		if(Check && GameObject.Find("NailClean2") == null)
		{
			// Check is cleared before anything else so the completion runs once and does not
			// repeat during the delay.
			Check = false;
		
			Parent.GetComponent<DrapItem>().StopMove(true);
			Parent.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			
			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransform);

			CharGirl.Smile();
			
			Invoke("Next",2);
		}
	}

	void Next()
	{
		// Default comes before NextItem activates, so the looping smile clip stops first.
		CharGirl.Default();
		NextItem.Active ();
	}
	void OnTriggerStay2D(Collider2D other)
	
	{
		if(other.gameObject.name == "NailClean2")
		{
			if(PlayerPrefs.GetInt("IsSound") == 0)
			{
				if(audioeff != null)
				{
					if(!audio.isPlaying)
					{
						audio.clip = audioeff;
						audio.volume = 1;
						audio.loop = false;
						audio.Play();
					}
				}
			}

			Check = true;
			
			Color color;
			color = other.GetComponent<SpriteRenderer>().color;
			color = new Color (color.r, color.g, color.b, color.a - 0.015f);
			other.GetComponent<SpriteRenderer>().color = color;
			
			if(color.a <=0.4f)
			{
				Instantiate(effDone,other.transform.position,Quaternion.identity);
				Destroy (other.gameObject);
			}
		}
	}
}
