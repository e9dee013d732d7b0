/*
 * While this trigger overlaps "Bot_Done", each physics step lowers that sprite's alpha. The sprite
 * is destroyed at 0.3 or below. Update then resets Parent's drag item, plays the finish feedback,
 * shows GrWater and activates NextItem half a second later.
 */
using UnityEngine;

public class CharMan_CleanBotcaorau : MonoBehaviour
{
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public ActiveToPlay NextItem;
	public GameObject GrWater;
	public GameObject Parent;

	bool Check;

	void Start () 
	{
	
	}

	
	void Update () 
	{
		// While the game is paused with timeScale 0, no completion check runs.
		if(Time.timeScale == 0)
			return;

		if(Check && GameObject.Find("Bot_Done") == null)
		{
			Parent.GetComponent<DrapItem>().StopMove(true);
			Parent.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			
			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransform);
			
			// Clearing Check makes the finish run once, even though "Bot_Done" stays missing on
			// later frames.
			Check = false;

			GrWater.SetActive(true);

			Invoke("ShowNextGr",0.5f);
		}

	}

	void ShowNextGr()
	{
		NextItem.Active ();
	}

	void OnTriggerStay2D(Collider2D other)
	
	{
		if(other.gameObject.name == "Bot_Done")
		{
			Check = true;

			Color color;
			color = other.GetComponent<SpriteRenderer>().color;
			// Starting from alpha 1 and losing 0.012 per step, the sprite reaches 0.3 or less
			// after about 59 steps.
			color = new Color (color.r, color.g, color.b, color.a - 0.012f);
			other.GetComponent<SpriteRenderer>().color = color;
			
			if(color.a <=0.3f)
			{
				Destroy (other.gameObject);
			}
		}


	}

}
