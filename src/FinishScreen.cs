using UnityEngine;

/// <summary>
/// Sits on the level's finish screen, which stays hidden until Finish shows it.
/// </summary>
public class FinishScreen : MonoBehaviour 
{
	public void Finish()
	{
		gameObject.SetActive (true);
	}
}
