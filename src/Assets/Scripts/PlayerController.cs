/*
 * Moves this object to the pointer each frame (a single touch on Android, the mouse elsewhere) and
 * uses its 2D trigger to remember which object lies under it. A click while something is under the
 * pointer passes that object to Controller.SetPlayerSelection.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
	private Vector3 position;
	private GameObject gameObject;
	private Controller controller;
	private GameObject selectedObject;
	private Dino dino;
	
	private void Plataforma()
	{
		if (Application.platform == RuntimePlatform.Android) {
			if(Input.touchCount == 1)
			{
				// On Android the collider is enabled only while exactly one finger touches, so
				// zero or several touches pick up no object.
				position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0));		
				transform.position = new Vector2 (position.x,position.y);
				GetComponent<Collider2D>().enabled = true;
			}else
				GetComponent<Collider2D>().enabled = false;
		} else {
			position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));		
			transform.position = new Vector2 (position.x, position.y);
		}
	}

	void OnTriggerEnter2D(Collider2D collisor)
	{
			// When several objects overlap, the most recently entered one is kept.
			selectedObject = collisor.gameObject;		
	}
	
	void OnTriggerExit2D(Collider2D collisor)
	{
		// Clears only when leaving the tracked object, so exiting an older overlap keeps the newer
		// one.
		if(selectedObject == collisor.gameObject)
		{
			selectedObject = null;
		}
	}
	
	void Start () {
	
	}

	void Update () {
		
		Plataforma ();

		if (Input.GetMouseButtonDown(0)) {
			if(selectedObject != null)
			{
				gameObject = GameObject.Find("Controller");
				controller = gameObject.GetComponent<Controller>();
				controller.SetPlayerSelection(selectedObject);
			}
		}

	}
}
