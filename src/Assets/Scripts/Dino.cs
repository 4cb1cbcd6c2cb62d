/*
 * Holds an inventory position for a dino object through a read-write property, and does nothing
 * each frame.
 */
using UnityEngine;

public class Dino : MonoBehaviour {

	GameObject gameObject;
	Controller controller;

	int inventoryPosition;

	public int InventoryPosition
	{
		get{return inventoryPosition;}
		set{inventoryPosition = value;}
	}

	void Start () {	
	}

	void Update () {
	}
}
