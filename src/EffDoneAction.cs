/*
 * Places a copy of eff at the given transform's position, with no rotation.
 */
using UnityEngine;

public class EffDoneAction : MonoBehaviour 
{
	public GameObject eff;

	public void CreatEff(Transform effTransform)
	{
		Instantiate(eff,effTransform.position,Quaternion.identity);
	}
}
