/*
 * Lets the player drag a flower onto the bowl. On overlap the flower snaps to a fixed spot at
 * sorting order 3, replays the star particle, and unlocks the egg's collider and scaling. Only
 * this DragFlower component is removed, so the flower sprite stays visible where it landed.
 */
using UnityEngine;

[RequireComponent(typeof (BoxCollider))]
public class DragFlower : MonoBehaviour 
{ 
	public GameObject Pointer;
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject Bowl;
	public GameObject Egg;
	public GameObject StarParticle;
	bool isDrag = false;
	
	void OnMouseDown()
	{
		if(!isDrag)
		{
			Pointer.SetActive(true);
			screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			// The offset between the object and the cursor keeps the grab point steady while the
			// flower is dragged.
			offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
			gameObject.GetComponent<ScaleTo>().enabled = false;
		}
	}
	
	void OnMouseUp()
	{
		if(!isDrag)
		{
			Pointer.SetActive(false);
			// A release before the bowl is reached sends the flower back to its start position.
			iTween.MoveTo(gameObject,new Vector3(-0.96f,2.76f,0),0.3f);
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
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
		// The fixed position overrides wherever the cursor happened to leave the flower.
		gameObject.transform.position = new Vector3(0.23f,-3.68f,0);
		onComplete();
		}
		
	}
	private void onComplete()
	{
		StarParticle.SetActive(false);
		StarParticle.SetActive(true);
		Egg.GetComponent<BoxCollider>().enabled = true;
		Egg.GetComponent<ScaleTo>().enabled = true;
		// Only the script is destroyed; the GameObject, its sprite and its collider stay in the
		// scene.
		Destroy(gameObject.GetComponent<DragFlower>());
	}

}
