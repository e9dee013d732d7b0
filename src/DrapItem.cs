using UnityEngine;

/// <summary>
/// The tool that the player drags. It follows the finger while held and goes back to where it
/// started when let go.
/// </summary>
public class DrapItem : MonoBehaviour 
{
	public GameObject Help2;

	Vector3 posDefault;
	bool IsStop;
	bool IsDrag;

	void Start () 
	{
		posDefault = transform.position;
	}

	void OnMouseDown()
	{
		if(IsStop)
			return;

		IsDrag = true;
		OnMouseDrag ();
	}

	void OnMouseDrag()
	{
		if(!IsDrag)
			return;

		transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		if(Help2 != null)
		{
			Help2.SetActive(true);
		}
	}

	void OnMouseUp()
	{
		if(!IsDrag)
			return;

		StopMove (false);
		SetPosDefault_NotMoveEff ();
	}

	/// <summary>
	/// Ends the drag at once. With true the item stays put until ActiveToPlay.Active opens it again.
	/// </summary>
	public void StopMove(bool isStop)
	{
		IsStop = isStop;
		IsDrag = false;

		if(Help2 != null)
		{
			Help2.SetActive(false);
		}
	}

	public void SetPosDefault_NotMoveEff()
	{
		transform.position = posDefault;
	}
}
