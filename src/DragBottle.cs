/*
 * Lets the player drag a bottle onto a bowl. When the bottle overlaps the bowl it tilts and snaps
 * into place, and Update then fades the mixture in by 0.003 alpha per frame. At full opacity,
 * onComplete enables the brush and slides the bottle off-screen, where it is destroyed. Once the
 * bottle reaches the bowl, isDrag stays true and blocks any further dragging.
 */
using UnityEngine;

[RequireComponent(typeof (BoxCollider))]
public class DragBottle : MonoBehaviour 
{ 
	public GameObject BrushPointer;
	public GameObject Pointer;
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject Bowl;
	public GameObject BottleParticle,Brush,Mixture, StarParticle;
	bool isDrag = false;
	bool isFading = false;
	void OnMouseDown()
	{
		if(!isDrag)
		{
			Pointer.SetActive(true);
			screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			// The world-space gap between the object and the cursor keeps the grab point fixed
			// under the cursor instead of snapping the bottle's centre to it.
			offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
			gameObject.GetComponent<ScaleTo>().enabled = false;
		}
	}
	
	void OnMouseUp()
	{
		if(!isDrag)
		{
			Pointer.SetActive(false);
			iTween.RotateTo(gameObject,new Vector3(0,0,0),0.3f);
			// A release before the bowl is reached sends the bottle gliding back to its resting
			// spot.
			iTween.MoveTo(gameObject,new Vector3(1.23f,0.94f,0),0.3f);
			gameObject.GetComponent<ScaleTo>().enabled = true;
		}
	}
	
	void OnMouseDrag(){
		
		if(isDrag)
			return;
		
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
		transform.position = currentPosition;
		
		// This test runs on every drag frame, but only the first overlap matters, because isDrag
		// is set inside it and the next drag frame returns early.
		if(gameObject.GetComponent<BoxCollider>().bounds.Intersects(Bowl.GetComponent<BoxCollider>().bounds))
		{
			Pointer.SetActive(false);
			iTween.RotateTo(gameObject,new Vector3(0,0,40),0.3f);
			isDrag = true;
			BottleParticle.SetActive(true);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
			gameObject.transform.position = new Vector3(1.38f,-2.23f,0);
			gameObject.GetComponent<AudioSource>().enabled = true;
			isFading = true;
		}
		
	}
	public void DetsroyObject()
	{
		Destroy(gameObject);
	}
	private void onComplete()
	{
		BrushPointer.SetActive(true);
		StarParticle.SetActive(false);
		StarParticle.SetActive(true);
		isDrag = true;
		// iTween finds DetsroyObject by name on gameObject, so renaming that method stops the
		// destruction.
		iTween.MoveTo(gameObject,iTween.Hash("x", -8f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncompletetarget", gameObject, "oncomplete", "DetsroyObject"));
		Brush.GetComponent<BoxCollider>().enabled = true;
		Brush.GetComponent<ScaleTo>().enabled = true;
		
	}
	void Update()
	{
	if(isFading)
	{
	if(Mixture.GetComponent<tk2dSprite>().color.a < 1)
	{
	// Starting from alpha 0, this takes 334 frames to reach alpha 1, since 0.003 × 334 ≈ 1.002.
	Mixture.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, Mixture.GetComponent<tk2dSprite>().color.a + 0.003f);
	}
	else
	{
	BottleParticle.SetActive(false);
	// isFading is cleared before onComplete is called, so onComplete runs only once.
	isFading = false;
	gameObject.GetComponent<AudioSource>().enabled = false;
	onComplete();
	}
	}
	}

}
