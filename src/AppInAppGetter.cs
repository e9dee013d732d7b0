using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// One promoted game: the link and the sprite shown for it. Serializable so Unity can show it in
/// the inspector.
/// </summary>
[System.Serializable]
public class GameInit
{
	public string link;
	public Sprite imgShow;
	
	public GameInit()
	{
	}

	public GameInit(string linkNew,Sprite sprite)
	{
		link=linkNew;
		imgShow=sprite;
	}

	
	public string GetLink()
	{
		return link.ToString ();
	}

	public Sprite GetImage()
	{
		return imgShow;
	}
	
	public void SetLink(string s)
	{
		link = s;
	}
	
	public void SetImage(Sprite img)
	{
		imgShow = img;
	}

	public void ShowInfo()
	{
	}
}

public class AppInAppGetter : MonoBehaviour 
{
	/// <summary>
	/// Static, so the lists are shared by every scene and instance.
	/// </summary>
	public static GameInit[] games_zoneAC = null;
	public static GameInit[] games_zoneB = null;
	public static GameInit[] games_zoneACEnd = null;

	public static float TimeDelayImage_ZoneAC;
	public static float TimeDelayImage_ZoneB ;
	public static bool LoadAdsDone_ZoneAC;
	public static bool LoadAdsDone_ZoneB;
	public static int LengthZoneAC;
	public static int LengthZoneB;
	public static int LengthZoneACEnd;

	private static int CountGameIDPush_ZoneAC;
	private static int CountGameIDPush_ZoneACEnd;
	private static int indexGame_ZoneACEnd;

	private static int CountGameIDPush_ZoneB;
	private static int indexGame_ZoneAC;
	private static int indexGame_ZoneB;
	private static int checkForReapeat;
	private static int prevIndexGame_ZoneB ;
		
	public static void SetLengthGameZoneACEnd(int length)
	{
		LengthZoneACEnd = length;
		games_zoneACEnd = new GameInit[length];
	}

	public static void SetLengthGameZoneAC(int length)
	{
		LengthZoneAC = length;
		games_zoneAC = new GameInit[length];
	}
	
	
	public static void SetLengthGameZoneB(int length)
	{
		LengthZoneB = length;
		games_zoneB = new GameInit[length];
	}
	

	/// <summary>
	/// Requires SetLengthGameZoneAC with a length above zero first. Slots fill in order, then wrap.
	/// With length 3, pushes A, B and C fill slots 0 to 2. D, E and F then land in slots 0 to 2.
	/// </summary>
	public static void PushGame_ZoneAC(string IdApp,Sprite imgAds )
	{
		if(CountGameIDPush_ZoneAC < LengthZoneAC)
		{
			games_zoneAC[CountGameIDPush_ZoneAC]= new GameInit(IdApp,imgAds);
			CountGameIDPush_ZoneAC ++;
		}
		else
		{
			CountGameIDPush_ZoneAC = 0;
			games_zoneAC[CountGameIDPush_ZoneAC]= new GameInit(IdApp,imgAds);
			CountGameIDPush_ZoneAC ++;
		}
	}

	public static void PushGame_ZoneACEnd(string IdApp,Sprite imgAds )
	{
		if(CountGameIDPush_ZoneACEnd < LengthZoneACEnd)
		{
			games_zoneACEnd[CountGameIDPush_ZoneACEnd]= new GameInit(IdApp,imgAds);
			CountGameIDPush_ZoneACEnd ++;
		}
		else
		{
			CountGameIDPush_ZoneACEnd = 0;
			games_zoneACEnd[CountGameIDPush_ZoneACEnd]= new GameInit(IdApp,imgAds);
			CountGameIDPush_ZoneACEnd ++;
		}
	}
	
	/// <summary>
	/// Always slot 0. There is no length check, so SetLengthGameZoneACEnd must have run first.
	/// </summary>
	public static GameInit GetGame_ZoneACEnd()
	{
		return games_zoneACEnd[0];
	}
	
	
	public static void PushGame_ZoneB(string IdApp,Sprite imgAds )
	{
		if(CountGameIDPush_ZoneB < LengthZoneB)
		{
			games_zoneB[CountGameIDPush_ZoneB]= new GameInit(IdApp,imgAds);
			CountGameIDPush_ZoneB ++;
		}
		else
		{
			CountGameIDPush_ZoneB = 0;
			games_zoneB[CountGameIDPush_ZoneB]= new GameInit(IdApp,imgAds);
			CountGameIDPush_ZoneB ++;
		}
	}

	public static GameInit GetGame_ZoneAC()
	{
		if(LengthZoneAC == 0)
		{
			return null;
		}

		return games_zoneAC[0];
	}

	public static GameInit GetGame_ZoneB()
	{
		if(LengthZoneB == 0)
		{
			return null;
		}

		// The int upper bound is exclusive, so this picks 0 to 3, or a slot of a shorter zone.
		indexGame_ZoneB = Random.Range (0, Mathf.Min (LengthZoneB, 4));

		checkForReapeat++;
		
		// Every second call re-rolls in 0 to 2 (or the slots of a shorter zone) until it differs from
		// the pick stored on the call before. For example, call 1 picks 2; if call 2 rolls 2, it
		// re-rolls. A zone of one game has nothing else to pick.
		if(checkForReapeat == 2)
		{
			checkForReapeat=0;
			while(indexGame_ZoneB == prevIndexGame_ZoneB && LengthZoneB > 1)
			{
				indexGame_ZoneB = Random.Range (0, Mathf.Min (LengthZoneB, 3));
			}
		
		}
		else
		{
			prevIndexGame_ZoneB = indexGame_ZoneB;
		}
		return games_zoneB[indexGame_ZoneB];
	}
}
