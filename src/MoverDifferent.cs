using System;
using UnityEngine;

public class MoverDifferent : MonoBehaviour
{
	public Vector3 start;
	public Vector3 end;
	Vector3 target;
	public int totaltime = 20;
	public bool fwd = true;
	bool always = true;
	Vector3 offset;
	bool newtonian = false;
	void Update()
	{
		if (this.fwd) {
			target = end;
		} else {
			target = start;
		}
		if (always) {
			offset = target - transform.position;
			// Flips direction once within 0.1 units of the current end point.
			if (offset.magnitude <= 0.1) {
				if (fwd) {
					fwd = false;
				} else {
					fwd = true;
				}
			} else {
				offset.Normalize ();
				// offset was just normalized, so its magnitude is 1. The step is 1/totaltime units per frame,
				// e.g. totaltime 20 gives 0.05.
				float factor = offset.magnitude / this.totaltime;
				offset *= factor;
			
				if (!newtonian) {
					transform.position += offset;
				} else {
					if (GetComponent (typeof(ConstantForce))) {
						(GetComponent (typeof(ConstantForce)) as ConstantForce).force = offset;
					}
				}
			}
		}
	}
}
