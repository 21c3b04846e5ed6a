using UnityEngine;

/// <summary>
/// Lets the player move this object with the finger. Scripts add and remove it to decide which
/// item may be moved next.
/// </summary>
public class Drag : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;

	// Keeps the offset between the object and the finger, so the object does not jump to it.
	void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(transform.position);
		offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (gameObject.name == "spatulla")
			GameManager.Instance.isSpatullaBeingDragged = true;
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
	}

	void OnMouseUp()
	{
		if (gameObject.name == "spatulla")
			GameManager.Instance.isSpatullaBeingDragged = false;
	}
}
