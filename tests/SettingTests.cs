/*
 * Checks that back reaches the menu only after the fade: still on settings at 0.28 seconds, on the
 * menu by 0.38.
 */
using Xunit;

public class SettingTests : Play
{
	[Fact]
	public void BackLeadsToTheMenuOnceTheScreenHasFaded()
	{
		Open("SettingPage");

		Tap("BackBtn", 0.28f);
		Assert.Equal("SettingPage", Scene);
		Assert.Equal(1, Find("BgFadeObj").guiTexture.color.a);

		Run(0.1f);
		Assert.Equal("MenuPage", Scene);
	}
}
