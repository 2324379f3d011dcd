/*
 * Mixes the mask. Clicking the brush stops its scaling and its button and starts its animator.
 * Update then fades BottleMixture and Flower out and fades Mixture in, by 0.002 alpha per frame
 * each. When BottleMixture reaches zero, the balloons appear and Next slides to x 2.4.
 */
using UnityEngine;

public class MaskMaking : MonoBehaviour
{
	public GameObject loadingImage;
	public GameObject Brushpointer,BottleMixture,Mixture,Brush,Flower,Next,Baloons;
	bool isFading = false;

	// Use this for initialization
	void Start () 
	{
		DMAD.Instance.LogEvent("MaskMakingScene");
		DMAD.Instance.ShowInterstitial("2");
	}
	
	public void onBrushClick()
	{
		Brushpointer.SetActive(false);
		Brush.GetComponent<ScaleTo>().enabled = false;
		Brush.GetComponent<tk2dButton>().enabled = false;
		Brush.GetComponent<Animator>().enabled = true;
		isFading = true;
	}


	public void onNextClick()
	{
		Application.LoadLevel("CleaningScene");
	}
	public void onBackClick() {
		Application.LoadLevel("Selection");
	}

	void Update()
	{
		if(isFading)
		{
		// Only BottleMixture's alpha decides when the crossfade ends; the other two sprites just
		// follow it frame by frame.
		if(BottleMixture.GetComponent<tk2dSprite>().color.a > 0)
		{
		// Starting from alpha 1, this takes about 500 frames (1 / 0.002) to reach zero.
		BottleMixture.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, BottleMixture.GetComponent<tk2dSprite>().color.a - 0.002f);
		Flower.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, Flower.GetComponent<tk2dSprite>().color.a - 0.002f);
		Mixture .GetComponent<tk2dSprite>().color = new Color(1, 1, 1, Mixture .GetComponent<tk2dSprite>().color.a + 0.002f);
		}
		else
		{
		Baloons.SetActive(true);
		// isFading is cleared here, so the finishing step and the Next tween run only once.
		isFading =false;
		iTween.MoveTo(Next,iTween.Hash("x", 2.4f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		}
        }
	}
}
