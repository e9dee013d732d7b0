/*
 * A single trigger fades two kinds of object. "Ria" loses 0.012 alpha per step with a sound and is
 * destroyed at 0.4 or below. "Bot" loses 0.012 alpha per step and is renamed "Bot_Done" at 0.6 or
 * below. Only touching "Ria" sets Check. Once no "Ria" remains, Parent's drag item resets and the
 * finish feedback plays. Half a second later CharMan returns to default and NextItem activates.
 */
using UnityEngine;

public class CleanRau : MonoBehaviour 
{
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public ActiveToPlay NextItem;

	public AudioClip audioClean;
	public CharMan CharMan;

	public GameObject Parent;

	bool Check;

	void Start () 
	{
	}

	
	void Update () 
	{
		if(Time.timeScale == 0)
			return;

		if(Check && GameObject.Find("Ria") == null)
		{
			Parent.GetComponent<DrapItem>().StopMove(true);
			Parent.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			
			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransform);
			
			Check = false;
		
			Invoke("ShowNextGr",0.5f);
		}

	}

	void ShowNextGr()
	{
		CharMan.Default ();
		NextItem.Active ();
	}

	void OnTriggerStay2D(Collider2D other)
	
	{
		if(other.gameObject.name == "Ria" )
		{
			// The animator is switched off on first contact and is not switched back on here. It
			// stays off while the sprite fades.
			if(other.GetComponent<Animator>() != null)
			{
				other.GetComponent<Animator>().enabled = false;
			}
			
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
			
			if(color.a <=0.4f)
			{
				Destroy (other.gameObject);
			}
		}
		
		// This is a separate if rather than an else, but an object has only one name, so at most
		// one branch fades it per callback.
		if(other.gameObject.name == "Bot" )
		{
			if(other.GetComponent<Animator>() != null)
			{
				other.GetComponent<Animator>().enabled = false;
			}

			Color color;
			color = other.GetComponent<SpriteRenderer>().color;
			color = new Color (color.r, color.g, color.b, color.a - 0.012f);
			other.GetComponent<SpriteRenderer>().color = color;
			
			if(color.a <=0.6f)
			{
				// From alpha 1 the rename happens after 34 steps, at 0.592. After that the name is
				// no longer "Bot", so the fading stops. "Bot_Done" is the name
				// CharMan_CleanBotcaorau looks for.
				other.gameObject.name = "Bot_Done";
			}
		}


	}

}
