/*
 * Checks the main menu through played scripts: the Play, MoreFun and RateUs buttons, Escape
 * toggling the exit screen, the one-time interstitial after coming home, the loading bar and the
 * kept music object.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void PlayLoadsSelection()
	{
		string output = Game.Play("Main Menu", "click Play");
		Assert.Contains("DMAD LogEvent MainMenu", output);
		Assert.Contains("DMAD HideCustomMoreFun\nLoadLevel Selection\n", output);
	}

	[Fact]
	public void EscapeTogglesTheExitScreenAndExitQuits()
	{
		// Three Escapes open, close and reopen the exit screen, so the Exit button is active for
		// the final click.
		string output = Game.Play("Main Menu", "key Escape", "show ExitScreen", "key Escape", "show ExitScreen", "key Escape", "click Exit", "show MainMenu");
		Assert.Contains("ExitScreen active", output);
		Assert.Contains("ExitScreen inactive", output);
		Assert.EndsWith("Quit\n", output);
	}

	[Fact]
	public void MoreFunAndRateUsOpenTheAdAddresses()
	{
		string output = Game.Play("Main Menu", "click MoreFun", "click RateUs");
		Assert.Contains("OpenURL " + DMAD.Instance.MoreFunAddress, output);
		Assert.Contains("OpenURL " + DMAD.Instance.RateUsAddress, output);
	}

	[Fact]
	public void ComingHomeShowsTheInterstitialOnce()
	{
		// Engine.Reset does not touch GameManager, so the flag set here carries into the first
		// play, and the second play sees it cleared.
		GameManager.Instance.Home = true;
		Assert.Contains("DMAD ShowInterstitial 0", Game.Play("Main Menu"));
		Assert.False(GameManager.Instance.Home);
		Assert.DoesNotContain("ShowInterstitial", Game.Play("Main Menu"));
	}

	[Fact]
	public void LoadingBarFillsInThreeSecondsThenHides()
	{
		Game.Play("Main Menu", "wait 2.9");
		Assert.True(Game.Named("Loading").activeSelf);
		// Each Play restarts the scene, so these are separate runs of 2.9 and 3.1 seconds.
		Game.Play("Main Menu", "wait 3.1");
		Assert.False(Game.Named("Loading").activeSelf);
		Assert.Equal(1, Game.Named("Bar").transform.localScale.x, 3);
	}

	[Fact]
	public void MusicSurvivesLevelLoadsOnce()
	{
		Game.Play("Main Menu");
		var music = Game.Named("Music");
		// Scenes builds a new Music object on every load, so Single passes only if that copy is
		// removed and the kept one stays.
		Application.LoadLevel("Main Menu");
		Engine.Frame();
		Assert.Same(music, Engine.Objects.Single(o => o.name == "Music"));
	}
}
