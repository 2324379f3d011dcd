/*
 * Runs the main menu. On start it logs its visit and shows an interstitial only when
 * GameManager.Instance.Home is set, as DressUpScene.Yes does. It then toggles the exit dialog on
 * Escape and handles play, links and quit.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
	public GameObject loadingImage;
	public GameObject ExitScreen;

	// Use this for initialization
	void Start ()
	{
		DMAD.Instance.ShowMoreFun ();
		DMAD.Instance.LogEvent("MainMenu");

		if(GameManager.Instance.Home)
		{
			// The flag is cleared before the ad call, so the interstitial shows once per return to
			// the menu.
			GameManager.Instance.Home = false;
			DMAD.Instance.ShowInterstitial("0");
		}

	}

	public void onPlayClick()
	{
		DMAD.Instance.HideCustomMoreFun();
		Application.LoadLevel("Selection");
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(ExitScreen.activeSelf)
			{
				// Each Escape press flips the exit dialog between shown and hidden.
				ExitScreen.SetActive(false);
			}
			else
			{
				ExitScreen.SetActive(true);
			}
		}
	}


	public void onMoreFun()
	{
		Application.OpenURL (DMAD.Instance.ShowMoreFun ());
	}
	
	public void onRateUs()
	{
		Application.OpenURL (DMAD.Instance.ShowRateUs ());
	}

	public void onExitClick()
	{
		Application.Quit ();
	}
}
