using UnityEngine;

/// <summary>
/// The wedding card's type: an ItemManager whose variants are the types.
/// </summary>
public class ChangeDuoi : ItemManager 
{
}
