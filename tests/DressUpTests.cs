/*
 * Clicks through the dress-up scene and checks which category children are shown, the camera
 * gating, the home confirmation and the logged ad calls in the printed output.
 */
using Xunit;

public class DressUpTests
{
	[Fact]
	public void AllFiveChosenBringTheCameraAndTheFrame()
	{
		// Three hair clicks are expected to end back on child 0, while one wings click moves Wings
		// to child 1.
		string output = Game.Play("DressUpScene", "click HairButton", "click HairButton", "click HairButton", "click DressButton", "click CrownButton", "click NecklesButton", "click WingsButton", "wait 5", "click Camera");
		Assert.StartsWith("DMAD LogEvent DressUpScene\nDMAD ShowInterstitial 5\n", output);
		Assert.EndsWith("DMAD LogEvent CameraButton\nDMAD ShowInterstitial 6\n", output);
		Assert.True(Game.Named("Hairs").transform.GetChild(0).gameObject.activeSelf);
		Assert.False(Game.Named("Hairs").transform.GetChild(2).gameObject.activeSelf);
		Assert.True(Game.Named("Wings").transform.GetChild(1).gameObject.activeSelf);
		Assert.True(Game.Named("Frame").activeSelf);
		Assert.True(Game.Named("Baloons").activeSelf);
		Assert.False(Game.Named("Buttons").activeSelf);
	}

	[Fact]
	public void CameraWaitsForEveryCategoryAndHomeAsksFirst()
	{
		string output = Game.Play("DressUpScene", "click HairButton", "click DressButton", "click CrownButton", "click NecklesButton", "wait 2", "click Home", "show AreYou", "key Escape", "click MoreFun", "click RateUs");
		// With only four categories chosen, the camera should stay at its built x of -8, outside
		// the hit area.
		Assert.Equal(-8, Game.Named("Camera").transform.position.x);
		Assert.Contains("AreYou active", output);
		Assert.False(Game.Named("AreYou").activeSelf);
		Assert.EndsWith("OpenURL " + DMAD.Instance.MoreFunAddress + "\nDMAD ShowRateUs\nOpenURL " + DMAD.Instance.RateUsAddress + "\n", output);
		// Each Play starts again, so this run tests Home followed by Yes on a fresh scene.
		Assert.EndsWith("LoadLevel Main Menu\nDMAD ShowMoreFun\nDMAD LogEvent MainMenu\nDMAD ShowInterstitial 0\n", Game.Play("DressUpScene", "click Home", "click Yes"));
		// Scenes.Build has no case for WaxScene, so only its log line follows the load.
		Assert.EndsWith("LoadLevel WaxScene\nno scene named WaxScene in this project\n", Game.Play("DressUpScene", "click Back"));
	}
}
