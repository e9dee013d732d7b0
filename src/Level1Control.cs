/*
 * Starts the level by making the girl character speak and, when the "IsSound" setting is 0,
 * playing the intro clip, then sets her pose and activates the first item.
 */
using UnityEngine;

public class Level1Control : MonoBehaviour
{
	public AudioClip audioBegin;
	public CharGirlControl CharGir;
	public ActiveToPlay ItemFirstActive;
	public bool IsDefaultWhenSpeak = false;

	// Use this for initialization
	void Start ()
	{
		CharGir.Speak ();
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audioBegin != null) {
			audio.clip = audioBegin;
			audio.volume = 1;
			audio.loop = false;
			audio.Play (); 
		}
		// The delay is the clip's length even when sound is not played, so the timing stays the
		// same; with no clip it runs on the next frame.
		Invoke ("ItemFirstBegin", audioBegin != null ? audioBegin.length : 0f);
	}

	void ItemFirstBegin ()
	{
		if (IsDefaultWhenSpeak == false) {
			CharGir.Sad ();
		} else
			CharGir.Default ();
		if (ItemFirstActive != null)
			ItemFirstActive.Active ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
}
