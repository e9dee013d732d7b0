/*
 * Tests that the wedding card's colour and type buttons set each target's SpriteRenderer to the
 * sprite at the button's index.
 */
using UnityEngine;
using Xunit;

public class CardTest : Scene
{
	/// <summary>
	/// ChangeItem writes to the SpriteRenderer on the item's own object, so each variant item gets
	/// one, and it gets two sprites so that index 1 is in range.
	/// </summary>
	static T Variants<T>(string name) where T : ItemManager, new()
	{
		T item = Make<T>(name);
		item.gameObject.AddComponent<SpriteRenderer>();
		item.items = new[] { new Sprite(), new Sprite() };
		return item;
	}

	[Fact]
	public void TheColourButtonShowsItsVariantOnEveryItem()
	{
		ChangeColorThiepcuoi button = Make<ChangeColorThiepcuoi>("Red");
		button.items = new[] { Variants<ItemManager>("Card"), Variants<ItemManager>("Envelope") };
		button.index = 1;
		button.gameObject.SendMessage("ChangeColor");
		foreach (ItemManager item in button.items)
		{
			Assert.Same(item.items[1], item.GetComponent<SpriteRenderer>().sprite);
		}
	}

	[Fact]
	public void TheTypeButtonShowsItsVariant()
	{
		ChangeLoaiThiepCuoi button = Make<ChangeLoaiThiepCuoi>("Type2");
		button.ChangeType = Variants<ChangeDuoi>("Card");
		button.index = 1;
		button.gameObject.SendMessage("Change");
		Assert.Same(button.ChangeType.items[1], button.ChangeType.GetComponent<SpriteRenderer>().sprite);
	}
}
