/*
 * Plays the mask-making scene, dragging items onto the bowl centre at (0.3, -3.3), and checks the
 * order the items must follow and the brush step.
 */
using UnityEngine;
using Xunit;

public class MaskMakingTests
{
	[Fact]
	public void EverythingIntoTheBowlThenTheBrushMakesTheMask()
	{
		// Each item is pressed, jumped to the bowl in one frame and released; the 6- and 9-second
		// waits let the timed steps finish before Next is clicked.
		string output = Game.Play("MaskMakingScene", "press Flower", "move 0.3 -3.3", "release", "press Egg", "move 0.3 -3.3", "release", "press Peach", "move 0.3 -3.3", "release", "press Bottle", "move 0.3 -3.3", "release", "wait 6", "click Brush", "wait 9", "show Mask", "click Next");
		Assert.StartsWith("DMAD LogEvent MaskMakingScene\nDMAD ShowInterstitial 2\n", output);
		Assert.Matches("Mask active .* alpha 1.00\nLoadLevel CleaningScene\n", output);
	}

	[Fact]
	public void ItemsAndBrushWaitTheirTurn()
	{
		// The egg is tried before the flower, and the flower is dropped at (0, 0), away from the
		// bowl, so neither drop should advance the recipe.
		Game.Play("MaskMakingScene", "press Egg", "move 0.3 -3.3", "release", "press Flower", "move 0 0", "release", "click Brush", "wait 0.5");
		Assert.Equal("(1.10, 2.60, 0.00)", Game.Named("Egg").transform.position.ToString());
		Assert.False(Game.Named("EggAnim").activeSelf);
		Assert.Equal("(-0.96, 2.76, 0.00)", Game.Named("Flower").transform.position.ToString());
		Assert.False(Game.Named("Egg").GetComponent<BoxCollider>().enabled);
		Assert.False(Game.Named("Brush").GetComponent<Animator>().enabled);
		Assert.Contains("LoadLevel Selection", Game.Play("MaskMakingScene", "click Back"));
	}
}
