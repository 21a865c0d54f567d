/*
 * Eases the camera along x toward the target's x plus 0.05, keeping its own y and z. Move must be
 * called from elsewhere each frame.
 */
using UnityEngine;

public class SmoothCamera2D : MonoBehaviour
{

	public Transform target;
	public float dampTime = 0.15f;
	/// <summary>
	/// SmoothDamp keeps this velocity between calls.
	/// </summary>
	private Vector3 velocity = Vector3.zero;
	public static SmoothCamera2D instance;

	void Awake(){
		instance = this;
	}

	public void Move(){
		if (target){
			Vector3 point = target.position+new Vector3 (0.05f, transform.position.y, transform.position.z);
			Vector3 destination = new Vector3 (point.x, transform.position.y, transform.position.z);
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
		}
	}
}
