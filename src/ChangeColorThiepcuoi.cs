/*
 * Passes one index to ChangeItem on every ItemManager in items.
 */
using UnityEngine;

public class ChangeColorThiepcuoi : MonoBehaviour 
{
	public ItemManager[] items;
	public int index;

	void Start () 
	{
	
	}

	
	void Update () 
	{
	
	}

	void ChangeColor()
	{
		foreach (ItemManager t in items) 
		{
			t.ChangeItem(index);		
		}
	}
}
