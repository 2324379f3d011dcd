/*
 * Lets the player drag an egg onto the bowl. On overlap the egg hides itself, turns on the egg
 * animation, replays the star particle, unlocks the peach's collider and scaling, and then
 * destroys its own game object. A release anywhere else tweens the egg back to its start point.
 */
using UnityEngine;

[RequireComponent(typeof (BoxCollider))]
public class DragEgg : MonoBehaviour 
{ 
	public GameObject Pointer;
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject Bowl;
	public GameObject Peach;
	public GameObject EggAnim;
	public GameObject StarParticle;
	bool isDrag = false;
	
	void OnMouseDown()
	{
		if(!isDrag)
		{
			Pointer.SetActive(true);
			screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			// The offset between the object and the cursor keeps the egg from jumping to centre on
			// the cursor during the drag.
			offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
			gameObject.GetComponent<ScaleTo>().enabled = false;
		}
	}
	
	void OnMouseUp()
	{
		if(!isDrag)
		{
			Pointer.SetActive(false);
			// A release short of the bowl returns the egg to its start point and turns its idle
			// scaling back on.
			iTween.MoveTo(gameObject,new Vector3(1.1f,2.6f,0),0.3f);
			gameObject.GetComponent<ScaleTo>().enabled = true;
		}
	}
	
	void OnMouseDrag(){
		
		if(isDrag)
			return;
		
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
		transform.position = currentPosition;
		
		if(gameObject.GetComponent<BoxCollider>().bounds.Intersects(Bowl.GetComponent<BoxCollider>().bounds))
		{
		Pointer.SetActive(false);
		isDrag = true;
		EggAnim.SetActive(true);
		// The egg is hidden at once, and the Destroy call in onComplete removes it later, at the
		// end of the frame.
		gameObject.SetActive(false);
		onComplete();
		}
		
	}
	private void onComplete()
	{
		// Turning the particle off and then on again restarts its effect, even if it was already
		// active.
		StarParticle.SetActive(false);
		StarParticle.SetActive(true);
		isDrag = true;
		Peach.GetComponent<BoxCollider>().enabled = true;
		Peach.GetComponent<ScaleTo>().enabled = true;
		Destroy(gameObject);
	}

}
