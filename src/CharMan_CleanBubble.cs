/*
 * Cleans the head bubble first and then the body bubble. Touching either bubble sets Check and
 * sets its SoapDestroy.IsDestroy flag only for as long as the overlap lasts. Once "BubbleHead" is
 * gone, the head stage finishes and NextItem activates after 0.5 s. The body stage ends the same
 * way once "BubbleBody" is gone, and NextItem2 activates.
 */
using UnityEngine;

public class CharMan_CleanBubble : MonoBehaviour 
{
	public bool IsCleanHead;
	public DrapItem myDrap;
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransformHead;
	public Transform effTransformBody;
	public ActiveToPlay NextItem;
	public ActiveToPlay NextItem2;
	public GameObject WaterHeadShow, WaterBodyShow;

	bool Check;

	void Start () 
	{
	
	}
	
	
	void Update () 
	{
		if(Time.timeScale == 0)
			return;

		// IsCleanHead picks the stage. Clearing it at the end of the head stage means later frames
		// only test the body bubble.
		if(Check && IsCleanHead && GameObject.Find("BubbleHead") == null)
		{
			IsCleanHead = false;
			// A body already rubbed away finishes on the next frame; else it waits for a touch.
			Check = GameObject.Find("BubbleBody") == null;
			
			// Both stages stop the drag and put the item back in its default position before the
			// finish feedback plays.
			myDrap.StopMove (false);
			myDrap.SetPosDefault_NotMoveEff ();

			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransformHead);

			WaterHeadShow.SetActive(true);

			Invoke("Next1",0.5f);
		}
		else if(Check && !IsCleanHead && GameObject.Find("BubbleBody") == null)
		{
			// Check is cleared so the body stage runs only once.
			Check = false;
			
			myDrap.StopMove (false);
			myDrap.SetPosDefault_NotMoveEff ();

			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransformBody);

			WaterBodyShow.SetActive(true);

			Invoke("Next2",0.5f);
		}

	}

	void Next1()
	{
		NextItem.Active ();
	}
	void Next2()
	{
		NextItem2.Active ();
	}

	void OnTriggerEnter2D(Collider2D other)

	{
		if(other.gameObject.name == "BubbleHead" || other.gameObject.name == "BubbleBody" )
		{
			Check = true;

			// The flag stays true only between enter and exit. Leaving the bubble sets it back to
			// false.
			other.GetComponent<SoapDestroy>().IsDestroy = true;
		}
	}

	void OnTriggerExit2D(Collider2D other)

	{
		if(other.gameObject.name == "BubbleHead" || other.gameObject.name == "BubbleBody" )
		{
			other.GetComponent<SoapDestroy>().IsDestroy = false;
		}
	}
}
