using UnityEngine;

public class ShowHelpMulti : MonoBehaviour 
{
	/// <summary>
	/// The help markers at the targets; CharMan_ClearMun sets a finished one to null.
	/// </summary>
	public GameObject[] HelpEnds;

	public void CloseHelps()
	{
		foreach (GameObject help in HelpEnds) 
		{
			if(help != null)
			{
				help.SetActive(false);
			}
		}
	}
}
