/*
 * Plays the cleaning scene with scripted mouse commands and checks the soap, shower and towel
 * steps by final positions, alpha and scale.
 */
using UnityEngine;
using Xunit;

public class CleaningTests
{
	/// <summary>
	/// Each move without a duration jumps in one frame, so the soap is held at (-0.3, 0.9) and then
	/// at (0.3, 0.9) for 0.7 seconds each, over the foam grid.
	/// </summary>
	const string Soaping = "press Soap\nmove -0.3 0.9\nwait 0.7\nmove 0.3 0.9\nwait 0.7\nrelease\nwait 1";

	[Fact]
	public void SoapBringsTheShowerAndTheTowelDriesIt()
	{
		Game.Play("CleaningScene", Soaping, "press Towel", "move 0 1", "wait 3.5", "release", "wait 1");
		Assert.Equal(-0.7f, Game.Named("PimpleRemover").transform.position.x, 3);
		Assert.True(Game.Named("ShowerEffect").GetComponent<tk2dSprite>().color.a <= 0);
		Assert.Equal(1, Game.Named("Fill").transform.localScale.y, 2);
	}

	[Fact]
	public void SoapAndTowelFinishOnceWhileStillHeld()
	{
		// Replacing release with a wait keeps the mouse held until the end.
		Game.Play("CleaningScene", Soaping.Replace("release", "wait 1"));
		Assert.Equal(0, Game.Named("Shower").transform.position.x);
		Assert.DoesNotContain(Engine.Objects, o => o.name == "Soap");
		Game.Play("CleaningScene", Soaping, "press Towel", "move 0 1", "wait 4.5");
		Assert.Equal(-0.7f, Game.Named("PimpleRemover").transform.position.x, 3);
		Assert.DoesNotContain(Engine.Objects, o => o.name == "Towel");
	}

	[Fact]
	public void SoapAndTowelOnlyWorkOnTheirSpots()
	{
		// Soaping only one spot should leave the shower at x 8 and put the soap back where it
		// started.
		Game.Play("CleaningScene", "press Soap", "move -0.3 0.9", "wait 0.7", "release", "wait 1");
		Assert.Equal(8, Game.Named("Shower").transform.position.x);
		Assert.Equal("(0.00, -4.28, 0.00)", Game.Named("Soap").transform.position.ToString());
		// After soaping, the shower effect's collider spans y 0 to 2, so a towel dropped at y -3
		// should change neither the alpha nor the fill.
		Game.Play("CleaningScene", Soaping, "press Towel", "move 0 -3", "wait 1", "release", "wait 1");
		Assert.Equal(1, Game.Named("ShowerEffect").GetComponent<tk2dSprite>().color.a);
		Assert.Equal(0, Game.Named("Fill").transform.localScale.y);
		Assert.Equal("(0.00, -4.28, 0.00)", Game.Named("Towel").transform.position.ToString());
	}
}
