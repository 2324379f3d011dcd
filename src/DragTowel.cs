/*
 * Dries with a towel. Pressing the towel swaps it for TowelAfterPick and shows the progress bar
 * Pbar. Dragging over ShowerEffect fades it by 0.005 alpha per frame and grows the y scale of the
 * bar's first child by the same step. When the effect has fully faded, onComplete hides the
 * pointer and the bar, slides the towel off to be destroyed, and moves PimpleRemover to x -0.7.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragTowel : MonoBehaviour 
{
	public GameObject TowelPointer;  
	public GameObject Pbar;
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject ShowerEffect;
	public GameObject TowelAfterPick;
	public GameObject PimpleRemover;
	public GameObject StarParticle;
	private bool isCollide = false;
	private int count = 0;
	
	void OnMouseDown()
	{
	TowelPointer.SetActive(true);
	Pbar.SetActive(true);
	screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
	offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
	gameObject.GetComponent<ScaleTo>().enabled = false;
	// The towel's own mesh stays hidden while the picked-up image is shown in its place; a release
	// undoes this unless the task is already complete.
	gameObject.GetComponent<MeshRenderer>().enabled = false;
	TowelAfterPick.SetActive(true);
	}
	
	void OnMouseUp()
	{
	if(!isCollide)
	{
	TowelPointer.SetActive(false);
	gameObject.GetComponent<ScaleTo>().enabled = true;
    iTween.MoveTo(gameObject,new Vector3(0,-4.28f,0),0.2f);
	gameObject.GetComponent<MeshRenderer>().enabled = true;
	TowelAfterPick.SetActive(false);
	gameObject.GetComponent<AudioSource>().enabled = false;
	}
	}
	
	void OnMouseDrag()
	{
	Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
    Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
	transform.position = currentPosition;
	// Audio plays only while the towel overlaps the shower effect, and moving off the effect
	// silences it.
	if(gameObject.GetComponent<BoxCollider>().bounds.Intersects(ShowerEffect.GetComponent<BoxCollider>().bounds))
	{
	gameObject.GetComponent<AudioSource>().enabled = true;
	if(ShowerEffect.GetComponent<tk2dSprite>().color.a > 0)
	{
	// Starting from alpha 1, the effect fades in about 200 overlapping frames (1 / 0.005), and
	// over that span the bar's y scale grows by about 1.
	ShowerEffect.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, ShowerEffect.GetComponent<tk2dSprite>().color.a - 0.005f);
	// The bar reads its progress from the first child's y scale, so Pbar's first child must be the
	// fill.
	Pbar.transform.GetChild(0).transform.localScale = new Vector3(1,Pbar.transform.GetChild(0).transform.localScale.y+0.005f,1);
	}
	else
	{
	gameObject.GetComponent<AudioSource>().enabled = false;
	// isCollide stops onComplete from running again on the drag frames that follow the full fade.
	if(!isCollide) onComplete();
	}
	}
	else
	{
	gameObject.GetComponent<AudioSource>().enabled = false;
	}
	}
	public void DetsroyObject()
	{
		Destroy(gameObject);
	}
	private void onComplete()
	{
		TowelPointer.SetActive(false);
		Pbar.SetActive(false);
		StarParticle.SetActive(false);
		StarParticle.SetActive(true);
		isCollide = true;
		// iTween finds DetsroyObject by name on gameObject when the slide-out finishes.
		iTween.MoveTo(gameObject,iTween.Hash("x", -8f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncompletetarget", gameObject, "oncomplete", "DetsroyObject"));
		iTween.MoveTo(PimpleRemover,iTween.Hash("x", -0.7f, "time", 0.5f, "easetype", iTween.EaseType.linear));
	}
	
}
