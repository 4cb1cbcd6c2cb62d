/*
 * Holds data only, with no behaviour: coordinates, a GameObject and two flags.
 */
using UnityEngine;

public class Inventory {
	public int dino;
	public float x;
	public float y;
	public GameObject dinoObject;
	public bool selected;
	public bool replaced;
}
