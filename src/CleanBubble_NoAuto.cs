/*
 * Cleans the head bubble first and then the body bubble. Touches set Check and flag
 * SoapDestroy.IsDestroy while they last. When the head bubble is gone, the drag item resets and
 * its Help2 becomes HelpNext. Head water then shows and CharGirl smiles. Two seconds later
 * NextItem activates and CharGirl turns sad. The body stage mirrors this with body water and
 * NextItem2.
 */
using UnityEngine;

public class CleanBubble_NoAuto : MonoBehaviour 
{
	public bool IsCleanHead;
	public DrapItem myDrap;
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransformHead;
	public Transform effTransformBody;
	public ActiveToPlay NextItem;
	public ActiveToPlay NextItem2;
	public GameObject HelpNext;
	public GameObject WaterHeadShow, WaterBodyShow;
	public  CharGirlControl CharGirl;


	bool Check;

	void Start () 
	{
	
	}
	
	
	void Update () 
	{
		if(Time.timeScale == 0)
			return;

		if(Check && IsCleanHead && GameObject.Find("BubbleHead") == null)
		{
			IsCleanHead = false;
			// A body already rubbed away finishes on the next frame; else it waits for a touch.
			Check = GameObject.Find("BubbleBody") == null;
			
			myDrap.StopMove (false);
			myDrap.SetPosDefault_NotMoveEff ();
			myDrap.Help2 = HelpNext;

			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransformHead);

			WaterHeadShow.SetActive(true);
			CharGirl.Smile();

			// The 2-second delay keeps the smile visible before Next1 switches CharGirl to Sad.
			// Sad also stops the smile clip.
			Invoke("Next1",2);
		}
		else if(Check && !IsCleanHead && GameObject.Find("BubbleBody") == null)
		{
			// Check is cleared so the body finish happens only once.
			Check = false;
			
			myDrap.StopMove (false);
			myDrap.SetPosDefault_NotMoveEff ();

			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransformBody);

			WaterBodyShow.SetActive(true);
			CharGirl.Smile();

			Invoke("Next2",2f);
		}

	}

	void Next1()
	{
		NextItem.Active ();
		
		CharGirl.Sad();
	}
	void Next2()
	{
		NextItem2.Active ();
		
		CharGirl.Sad();
	}

	void OnTriggerEnter2D(Collider2D other)

	{
		if(other.gameObject.name == "BubbleHead" || other.gameObject.name == "BubbleBody" )
		{
			Check = true;

			// IsDestroy stays true only while the overlap lasts. OnTriggerExit2D resets it.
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
