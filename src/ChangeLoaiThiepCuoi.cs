/*
 * Passes the stored index to ChangeType.ChangeItem when Change runs.
 */
using UnityEngine;

public class ChangeLoaiThiepCuoi : MonoBehaviour 
{
	public ChangeDuoi ChangeType;
	public int index;

	void Start () 
	{
	
	}

	
	void Update () 
	{
	
	}

	void Change()
	{
		ChangeType.ChangeItem (index);
	}
}
