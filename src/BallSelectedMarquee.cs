/*
 * Empty marker that BallShopSelector looks up among its children to reach the selected overlay
 * Image.
 */
using UnityEngine;

public class BallSelectedMarquee : MonoBehaviour {



	
	}
