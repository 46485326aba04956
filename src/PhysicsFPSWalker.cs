using UnityEngine;
public class PhysicsFPSWalker : MonoBehaviour {
	public float thrust = 0.00f;
	public bool grounded;
	public float jumpSpeed = 10.0f;
	public Rigidbody parent_rigidbody_;
	public Transform parent_body_;
	public Vector3 parent_position_old_;
	public float maxSpeed;
	
	private int jumpLimit = 1;
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	void OnCollisionExit()
	{
		// When contact ends, pushes the body by the support's movement since parent_position_old_,
		// times 100. This is skipped with no support, or at or above maxSpeed.
		if (parent_body_ && rigidbody.velocity.magnitude < maxSpeed)
		{
			(GetComponent(typeof(Rigidbody)) as Rigidbody).AddForce((parent_body_.position - parent_position_old_)*100);
		}
		// Clears the support, so the next exit needs a new one set.
		parent_body_ = null;
		parent_rigidbody_ = null;
	}
	
	void OnCollisionStay(Collision collision){
		grounded = true;
	}
	
	
}
