/*
 * Scrubs with soap. While the soap is dragged, each SoapEffect child it overlaps gains 0.03 alpha
 * per drag frame until it is opaque; this also stops the eye animator and plays audio. When the
 * counter reaches 37, onComplete slides the soap away to be destroyed and moves Shower to x 0.
 * Unlike the bowl drag scripts, the soap can be picked up again until it completes.
 */
using UnityEngine;

[RequireComponent(typeof (BoxCollider))]
public class DragSoap : MonoBehaviour 
{ 
	public GameObject Soappointer;
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject SoapEffect;
	public GameObject EyeBlinking;
	public GameObject Shower;
	public GameObject StarParticle;
	private bool iscollide = false;
	private int count = 0;
	
	void OnMouseDown()
	{
		Soappointer.SetActive(true);
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
		gameObject.GetComponent<ScaleTo>().enabled = false;
	}
	
	void OnMouseUp()
	{
	// Once iscollide is set, a release no longer snaps the soap back, so the exit tween runs
	// without interruption.
	if(!iscollide)
      {
       Soappointer.SetActive(false);
       gameObject.GetComponent<ScaleTo>().enabled = true;
       iTween.MoveTo(gameObject,new Vector3(0,-4.28f,0),0.2f);
       gameObject.GetComponent<AudioSource>().enabled = false;

       } 
	}
	
	void OnMouseDrag(){
	
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
		transform.position = currentPosition;
		// Only children still below full alpha are scrubbed, so a finished child is skipped from
		// then on.
		for(int j = 0;j<SoapEffect.transform.childCount;j++)
		{
			if(SoapEffect.transform.GetChild(j).GetComponent<tk2dSprite>().color.a < 1)
			{
				if(gameObject.GetComponent<BoxCollider>().bounds.Intersects(SoapEffect.transform.GetChild(j).GetComponent<BoxCollider>().bounds))
				{
				Soappointer.SetActive(false);
				EyeBlinking.GetComponent<Animator>().enabled = false;
				gameObject.GetComponent<AudioSource>().enabled = true;
				EyeBlinking.GetComponent<MeshRenderer>().enabled = true;
				// Starting from alpha 0, a child needs 34 overlapping frames to become opaque,
				// since 0.03 × 34 = 1.02.
				SoapEffect.transform.GetChild(j).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, SoapEffect.transform.GetChild(j).GetComponent<tk2dSprite>().color.a + 0.03f);
					// A child counts once, when it first crosses alpha 1; after that the alpha < 1
					// test excludes it. Completion needs 37 such crossings, so it depends on
					// SoapEffect having at least 37 children.
					if(SoapEffect.transform.GetChild(j).GetComponent<tk2dSprite> ().color.a >= 1)
					{
					count = count + 1;
					}
				}
			}
		}
		
		// Setting iscollide in onComplete keeps the completion step from running again on later
		// drag frames.
		if(count == 37 && !iscollide)
		{
			onComplete();
		}
	}
	public void DetsroyObject()
	{
		Destroy(gameObject);
	}
	private void onComplete()
	{
		Soappointer.SetActive(false);
		gameObject.GetComponent<AudioSource>().enabled = false;
		StarParticle.SetActive(false);
		StarParticle.SetActive(true);
		iscollide = true;
		// iTween finds DetsroyObject by name on gameObject when the slide finishes.
		iTween.MoveTo(gameObject,iTween.Hash("x", -8f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncompletetarget", gameObject, "oncomplete", "DetsroyObject"));
		iTween.MoveTo(Shower,iTween.Hash("x", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
	}
	
}
