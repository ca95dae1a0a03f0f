/*
 * Empty marker that BallShopSelector looks up among its children to reach the lock overlay Image.
 */
using UnityEngine;

public class BallLockMarquee : MonoBehaviour {
	

	
	}
