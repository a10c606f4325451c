/*
 * Checks that buttoncalculations sets ydashval and zval so that 1920 divided by them gives 384 and
 * 192.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GuiControlTests
{
	[Fact]
	public void ButtonCalculationsGiveTheSizesOfItsDocComment()
	{
		guiControl.buttoncalculations(256, 128, 1280, 480);

		Assert.Equal(384, 1920 / guiControl.ydashval, 3);
		Assert.Equal(192, 1920 / guiControl.zval, 3);
	}
}
