using UnityEngine;

public class SoapDestroy : MonoBehaviour 
{
	/// <summary>
	/// Set while the bubble tool touches the soap.
	/// </summary>
	public bool IsDestroy;

	void Update () 
	{
		if(Time.timeScale == 0)
			return;

		if(IsDestroy)
		{
			Color color;
			color = GetComponent<SpriteRenderer>().color;
			color = new Color (color.r, color.g, color.b, color.a - 0.012f);
			GetComponent<SpriteRenderer>().color = color;

			if(color.a <=0.3f)
			{
				Destroy (gameObject);
			}
		}
	}
}
