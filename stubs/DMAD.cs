// Stand-in for the publisher's ads and analytics SDK (not DMAD): prints each call; no ad is shown and nothing leaves the machine.
using UnityEngine;

public class DMAD
{
	public static DMAD Instance { get; } = new DMAD();
	public string MoreFunAddress = "https://more-fun.invalid/", RateUsAddress = "https://rate-us.invalid/";

	public void LogEvent(string name) => Debug.Log("DMAD LogEvent " + name);
	public void ShowInterstitial(string id) => Debug.Log("DMAD ShowInterstitial " + id);
	public void HideCustomMoreFun() => Debug.Log("DMAD HideCustomMoreFun");

	public string ShowMoreFun()
	{
		Debug.Log("DMAD ShowMoreFun");
		return MoreFunAddress;
	}

	public string ShowRateUs()
	{
		Debug.Log("DMAD ShowRateUs");
		return RateUsAddress;
	}
}
