using UnityEngine;

public class ActiveToPlay : MonoBehaviour 
{
	/// <summary>
	/// Shows the item and lets its DrapItem, if it has one, be dragged again.
	/// </summary>
	public void Active()
	{
		gameObject.SetActive (true);

		if(GetComponent<DrapItem>() != null)
		{
			GetComponent<DrapItem>().StopMove(false);
		}
	}
}
