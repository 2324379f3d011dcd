/*
 * Runs the dress-up screen. Each category handler advances its group (hairs, dresses, crowns,
 * necklaces, wings) to the next child, wrapping from the last child to the first, and marks that
 * category as used. Once all five categories have been used, Update slides child 5 of Buttons to x
 * -1.73. The remaining handlers show the photo frame and balloons, open the confirm dialog, load
 * scenes or open URLs returned by DMAD.Instance.
 */
using UnityEngine;

public class DressUpScene : MonoBehaviour {

	public GameObject AreYou;
	public GameObject Hairs,Dresses,Crowns,Neckless,Wings,Buttons,Frame,Baloons,StarParticle;
	public GameObject Loading, Loading2;
	/// <summary>
	/// ToolId holds the parsed name of the last active child found, and all the category handlers
	/// share it.
	/// </summary>
	int ToolId;
	bool isNeck = false, isHair = false, isDress = false, isCrown = false , isWings = false;

	void Start()
	{
		DMAD.Instance.LogEvent("DressUpScene");
		DMAD.Instance.ShowInterstitial("5");
	}

	public void onHairClick()
	{
		for (int i = 0; i < Hairs.transform.childCount; i++)
		{
			if(Hairs.transform.GetChild (i).gameObject.activeSelf)
			{
				Hairs.transform.GetChild (i).gameObject.SetActive (false);
				ToolId = int.Parse (Hairs.transform.GetChild (i).gameObject.name);
			}
		}

		// If no child was active, ToolId keeps whatever value the previous handler call left in it
		// (0 before any call).
		if(ToolId == Hairs.transform.childCount - 1)
        {
			Hairs.transform.GetChild (0).gameObject.SetActive(true);
		}
		else
		{
			Hairs.transform.GetChild (ToolId+1).gameObject.SetActive(true);
		}
		// Repeated clicks leave the flag true; it only records that the category was tried.
		isHair = true;
		StarParticle.SetActive(false);
		StarParticle.SetActive(true);
	}
	public void onDressClick()
	{
		for (int i = 0; i < Dresses.transform.childCount; i++)
		{
			if(Dresses.transform.GetChild (i).gameObject.activeSelf)
			{
				Dresses.transform.GetChild (i).gameObject.SetActive (false);
				ToolId = int.Parse (Dresses.transform.GetChild (i).gameObject.name);
			}
		}
		
		if(ToolId == Dresses.transform.childCount - 1)
		{
			Dresses.transform.GetChild (0).gameObject.SetActive(true);
		}
		else
		{
			Dresses.transform.GetChild (ToolId+1).gameObject.SetActive(true);
		}
		StarParticle.SetActive(false);
		StarParticle.SetActive(true);
		isDress = true;
	}

	public void onCrownClick()
	{
		for (int i = 0; i < Crowns.transform.childCount; i++)
		{
			if(Crowns.transform.GetChild (i).gameObject.activeSelf)
			{
				Crowns.transform.GetChild (i).gameObject.SetActive (false);
				ToolId = int.Parse (Crowns.transform.GetChild (i).gameObject.name);
			}
		}
		
		if(ToolId == Crowns.transform.childCount - 1)
		{
			Crowns.transform.GetChild (0).gameObject.SetActive(true);
		}
		else
		{
			Crowns.transform.GetChild (ToolId+1).gameObject.SetActive(true);
		}
		StarParticle.SetActive(false);
		StarParticle.SetActive(true);
		isCrown = true;
	}

	public void onNecklesClick()
	{
		for (int i = 0; i < Neckless.transform.childCount; i++)
		{
			if(Neckless.transform.GetChild (i).gameObject.activeSelf)
			{
				Neckless.transform.GetChild (i).gameObject.SetActive (false);
				ToolId = int.Parse (Neckless.transform.GetChild (i).gameObject.name);
			}
		}
		
		if(ToolId == Neckless.transform.childCount - 1)
		{
			Neckless.transform.GetChild (0).gameObject.SetActive(true);
		}
		else
		{
			Neckless.transform.GetChild (ToolId+1).gameObject.SetActive(true);
		}
		StarParticle.SetActive(false);
		StarParticle.SetActive(true);
		isNeck = true;
	}
	public void onWingsClick()
	{
		for (int i = 0; i < Wings.transform.childCount; i++)
		{
			if(Wings.transform.GetChild (i).gameObject.activeSelf)
			{
				Wings.transform.GetChild (i).gameObject.SetActive (false);
				ToolId = int.Parse (Wings.transform.GetChild (i).gameObject.name);
			}
		}
		
		if(ToolId == Wings.transform.childCount - 1)
		{
			Wings.transform.GetChild (0).gameObject.SetActive(true);
		}
		else
		{
			Wings.transform.GetChild (ToolId+1).gameObject.SetActive(true);
		}
		StarParticle.SetActive(false);
		StarParticle.SetActive(true);
		isWings = true;
	}
	public void onCameraClick()
	{
		DMAD.Instance.LogEvent("CameraButton");
		DMAD.Instance.ShowInterstitial("6");
		Baloons.SetActive(true);
		Frame.SetActive(true);
		// Hiding Buttons removes every category control while the frame and balloons are shown.
		Buttons.SetActive(false);
	}

	public void onBackClick()
	{
		// Application.LoadLevel loads by scene name, so the name must match a scene in the build
		// settings.
		Application.LoadLevel ("WaxScene");
	}

	public void onHomeClick()
	{
		AreYou.SetActive(true);
	}
	public void onMoreFun()
	{
		Application.OpenURL(DMAD.Instance.ShowMoreFun ());
	}
	
	public void onRateUs()
	{
		Application.OpenURL(DMAD.Instance.ShowRateUs ());
	}
	void Update()
	{

		// The flags are never reset, so once all five are true this MoveTo call is issued again
		// every frame.
		if(isWings && isHair && isDress && isNeck && isCrown)
		{
			iTween.MoveTo(Buttons.transform.GetChild(5).gameObject, iTween.Hash("x", -1.73f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		}
		// Escape only hides the confirmation dialog; onHomeClick is what shows it.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			AreYou.SetActive(false);
		}
	}

	public void Yes()
	{
		// Setting Home makes MainMenu.Start show an interstitial on arrival and then clear the
		// flag.
		GameManager.Instance.Home = true;
		Application.LoadLevel ("Main Menu");
	}
}
