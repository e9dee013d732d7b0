/*
 * Closes MyItem's help hints on start and plays audioeff once if sound is on. DoneAction takes one
 * of two paths, depending on whether an active object named "NailClean" exists. Either way it then
 * spawns effDone at Parent and destroys Parent.
 */
using UnityEngine;

public class ActionBammongtay : MonoBehaviour 
{
	public GameObject MyItem;
	public AudioClip audioeff;
	public ActiveToPlay NextItem;
	public GameObject effDone;
	public GameObject Parent;
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	
	void Start()
	{
		MyItem.GetComponent<ShowHelpMulti> ().CloseHelps ();
		PlayAudio ();
	}
	
	void Update()
	{
		
	}
	
	void PlayAudio()
	{
		// Sound plays only when "IsSound" reads 0. A key that was never saved also reads 0,
		// because that is GetInt's default.
		if(PlayerPrefs.GetInt("IsSound") == 0)
		{
			if(audioeff != null)
			{
				audio.clip = audioeff;
				audio.volume = 1;
				audio.loop = false;
				audio.Play();
			}
		}
	}
	
	public void DoneAction()
	{
		// GameObject.Find only returns active objects, so a hidden "NailClean" counts as absent
		// and the else path runs.
		if(GameObject.Find("NailClean") != null)
		{
			MyItem.SetActive(true);
			MyItem.GetComponent<ActiveToPlay>().Active();
		}
		else
		{
			NextItem.Active();
			MyItem.SetActive(true);
			MyItem.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			
			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransform);
		}
		
		// effDone is spawned at Parent's position before Parent is destroyed. Unity carries out
		// the Destroy at the end of the frame.
		Instantiate(effDone,Parent.transform.position,Quaternion.identity);
		Destroy(Parent.gameObject);
	}
}
