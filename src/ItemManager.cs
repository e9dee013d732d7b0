using UnityEngine;

public class ItemManager : MonoBehaviour 
{
	public Sprite[] items;

	/// <summary>
	/// Shows the variant at that index on this object's SpriteRenderer.
	/// </summary>
	public void ChangeItem(int index)
	{
		GetComponent<SpriteRenderer>().sprite = items[index];
	}
}
