using UnityEngine;

public class CharMoveEff : MonoBehaviour 
{
	void Start () 
	{
	
	}

	void Update () 
	{	
	}
}
