/*
 * Pins this object to the top-right corner of the main camera's view each frame, since viewport
 * point (1, 1) is that corner.
 */
using UnityEngine;

public class JackpotGroupAnchor : MonoBehaviour {
	
	private Transform anchorTrans;
	public float x;
	public float y;
	
	void Start () {
		// These values are overwritten in Start, so inspector values for x and y have no effect.
		x = 1.0f;
		y = 1.0f;
		anchorTrans = gameObject.GetComponent<Transform> ();
		anchorTrans.position = Camera.main.ViewportToWorldPoint (new Vector3 (x, y, 0));
	}
	
	void Update () {
		transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (x, y, 0));
	}
}
