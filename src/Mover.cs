/*
 * Moves this object a fixed step per frame toward a GameObject found by name, then, on arrival, on
 * to the object named by that target's MoverTarget. In newtonian mode it adds a ConstantForce at
 * start and sets that force instead of moving directly. Rotation by rotation_ applies every frame.
 */
using System;
using UnityEngine;

public class Mover : MonoBehaviour
{
	GameObject target_ = null;
	public string first_target_;
	public bool newtonian_ = false;
	public Vector3 rotation_;
	public float movement_rate_ = 0.1f;
	Vector3 last_offset_;
	Vector3 offset_;
	void Start()
	{
		target_ = GameObject.Find(first_target_);
	

		if (newtonian_)
		{
			gameObject.AddComponent(typeof(ConstantForce));
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		if (target_) {
			offset_ = target_.transform.position - this.transform.position;
			// Within one step, it re-targets; a target without MoverTarget halts movement.
			if (offset_.magnitude <= movement_rate_) {
				MoverTarget mover_target_ = target_.GetComponent (typeof(MoverTarget)) as MoverTarget;
				if (mover_target_) {
					target_ = GameObject.Find (mover_target_.next_target_);
				}
			} else {	
				offset_.Normalize ();
				offset_ *= movement_rate_;

				if (!newtonian_) {
					transform.position += offset_;
				} else {
					if (GetComponent (typeof(ConstantForce))) {
						(GetComponent (typeof(ConstantForce)) as ConstantForce).force = offset_;
					}
				}
			}
	
		}
		this.transform.Rotate (rotation_);
		
	}
}
