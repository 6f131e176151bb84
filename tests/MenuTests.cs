/*
 * Checks both menu scripts: choosing a drop-down item and clicking button1 shows label2 and
 * requests level item + 1 for items 0 to 9, and nothing for any other item.
 */
using Xunit;

public class MenuTests
{
	[Theory]
	[InlineData("menu")]
	[InlineData("heli")]
	public void AnItemAndButton1AskForTheNextLevelAndShowLabel2(string menu)
	{
		var scene = Scene.Open(menu);
		Assert.Equal("item 2 label2 hidden level none", scene.Run("select 2"));
		Assert.Equal("item 2 label2 shown level 3", scene.Run("click button1"));
	}

	[Theory]
	[InlineData("menu")]
	[InlineData("heli")]
	public void EachItemAsksForItsOwnLevelAndOthersForNone(string menu)
	{
		for (var item = -1; item <= 10; item++)
		{
			// A fresh scene each pass, since Open resets the requested level and rebuilds label2
			// hidden.
			var scene = Scene.Open(menu);
			scene.Run("select " + item);
			var level = item >= 0 && item <= 9 ? $"shown level {item + 1}" : "hidden level none";
			Assert.Equal($"item {item} label2 {level}", scene.Run("click button1"));
		}
	}
}
