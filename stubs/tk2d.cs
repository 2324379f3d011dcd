// Stand-in for the 2D Toolkit (not tk2d): a sprite's colour and sorting order, and a button that sends its message when tapped.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled)
			targetObject.SendMessage(messageName);
	}
}
