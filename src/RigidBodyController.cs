/*
 * When contact ends, pushes the rigidbody by 100 times parent_body_'s movement since
 * parent_position_old_, then clears both parent references.
 */
using UnityEngine;

public class RigidBodyController : MonoBehaviour
{
	public float thrust = 0.00f;
	public bool grounded;
	public float jump_thrust;
	
	public Rigidbody parent_rigidbody_;
	public Transform parent_body_;
	public Vector3 parent_position_old_;
	public float maxSpeed;
	public float body_height_ = 0.23f;
	public int i=0;
	public float shortest_distance =0;
	private int jumpLimit = 1;
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	void OnCollisionExit()
	{
		if (parent_body_)
			(GetComponent(typeof(Rigidbody)) as Rigidbody).AddForce((parent_body_.position - parent_position_old_)*100);
		// After clearing, later exits add no push until parent_body_ is set again.
		parent_body_ = null;
		parent_rigidbody_ = null;
	}
	
	void OnCollisionStay(Collision collision){
	}
	
	
}
