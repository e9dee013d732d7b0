/*
 * Runs one of two passes, chosen by IsStep1. In step one, rubbing a "Mun" sprite fades it by 0.01
 * per step. At alpha 0.4 or below, about 60 steps from 1, the sprite turns into a full-alpha
 * "Mun_Done". When no "Mun" remains, NextItem1 activates at once. In step two, rubbing "Mun_Done"
 * fades it by 0.015 per step until alpha reaches 0, about 67 steps, and then destroys it. When
 * none remain, the zoom goes to state 2 and CharMan smiles. Two seconds later Next calls Default
 * and Finish.
 */
using UnityEngine;

public class CharMan_ClearMun : MonoBehaviour 
{
	public GameObject Parent;
	public SoundEffect SoundPlay;
	public GameObject effDone;
	public Animator Zoom;
	public ActiveToPlay NextItem1, NextItem2;
	public Sprite Mun_Done;

	public bool IsStep1;

	public CharMan CharMan;
	public FinishScreen Finish;

	bool Check;

	void Start () 
	{
	
	}

	
	void Update () 
	{
		if(Time.timeScale == 0)
			return;

		// Check is set only by a touch, so the step can't finish before any "Mun" has been rubbed.
		if(Check && GameObject.Find("Mun") == null && IsStep1)
		{
			Check = false;

			Parent.GetComponent<DrapItem>().StopMove(true);
			Parent.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			
			SoundPlay.PlayAudioFinishAction();

			// Step one moves on at once, with no delay. Only step two waits 2 seconds for the
			// smile.
			Next();
		}
		else if(Check && GameObject.Find("Mun_Done") == null && !IsStep1)
		{
			Check = false;

			Parent.GetComponent<DrapItem>().StopMove(true);
			Parent.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			
			SoundPlay.PlayAudioFinishAction();

			Zoom.SetInteger ("state", 2);

			CharMan.Smile ();
			
			Invoke("Next",2);
		}
	}

	void Next()
	{
		if(IsStep1)
		{
			NextItem1.Active ();
		}
		else
		{
			CharMan.Default ();

			Finish.Finish ();
		}
	}

	void OnTriggerStay2D(Collider2D other)
	
	{
		if(other.gameObject.name == "Mun" && IsStep1)
		{
			Check = true;
			
			Color color;
			color = other.GetComponent<SpriteRenderer>().color;
			color = new Color (color.r, color.g, color.b, color.a - 0.01f);
			other.GetComponent<SpriteRenderer>().color = color;
			
			if(color.a <=0.4f)
			{
				// The tag "1", "2" or "3" picks which of the first three HelpEnds entries belongs
				// to this spot. Any other tag leaves the help entries unchanged.
				if(other.tag == "1")
				{
					Parent.GetComponent<ShowHelpMulti>().HelpEnds[0].SetActive(false);
					Parent.GetComponent<ShowHelpMulti>().HelpEnds[0] = null;
				}
				else if(other.tag == "2")
				{
					Parent.GetComponent<ShowHelpMulti>().HelpEnds[1].SetActive(false);
					Parent.GetComponent<ShowHelpMulti>().HelpEnds[1] = null;
				}
				else if(other.tag == "3")
				{
					Parent.GetComponent<ShowHelpMulti>().HelpEnds[2].SetActive(false);
					Parent.GetComponent<ShowHelpMulti>().HelpEnds[2] = null;
				}
				
				Instantiate(effDone,other.transform.position,Quaternion.identity);
				other.GetComponent<SpriteRenderer>().sprite = Mun_Done;
				// Alpha goes back to 1 so step two fades each spot from full opacity.
				other.GetComponent<SpriteRenderer>().color = new Color (color.r, color.g, color.b, 1f);
				
				// After the rename, Find("Mun") no longer sees this spot. Step one completes once
				// every spot is renamed, and the spot becomes a target for step two.
				other.gameObject.name = "Mun_Done";
			}
		}
		else if(other.gameObject.name == "Mun_Done"  && !IsStep1)
		{
			Check = true;
			
			Color color;
			color = other.GetComponent<SpriteRenderer>().color;
			color = new Color (color.r, color.g, color.b, color.a - 0.015f);
			other.GetComponent<SpriteRenderer>().color = color;
			
			if(color.a <=0f)
			{
				Instantiate(effDone,other.transform.position,Quaternion.identity);
				Destroy (other.gameObject);
			}
		}
	}
}
