/*
 * Each test builds a scene from text lines with Program.Run, which clears and refills the static
 * GameObject.scene and runs the given number of frames, then reads results back by object name.
 * The tests share that one list, and xUnit runs the tests of one class one at a time, so they
 * don't overlap.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
	/// <summary>
	/// Find gives null for an unknown name, so a misspelt name fails with a NullReferenceException
	/// rather than an assertion.
	/// </summary>
	static Transform At(string name)
	{
		return GameObject.Find(name).transform;
	}

	[Fact]
	public void Mover_follows_waypoints_until_a_name_matches_nothing()
	{
		Program.Run(new[] { "a 0.8,0,0 MoverTarget next_target_=b", "b 0.4,0.8,0 MoverTarget next_target_=none",
			"m 0,0,0 Mover first_target_=a movement_rate_=0.4 rotation_=0,10,0" }, 20);
		Assert.Equal("(0.4, 0.4, 0) (0, 200, 0)", At("m").position + " " + At("m").eulerAngles);
	}

	[Fact]
	public void Mover_without_MoverTarget_or_target_only_turns_and_newtonian_sets_force()
	{
		Program.Run(new[] { "x 0,0,3", "k 0,0,0 Mover first_target_=x movement_rate_=0.4 rotation_=0,0,5",
			"n 5,5,5 Mover first_target_=none rotation_=1,0,0", "f 0,0,0 Mover first_target_=x newtonian_=true movement_rate_=2" }, 20);
		Assert.Equal("(0, 0, 2.8) (0, 0, 100)", At("k").position + " " + At("k").eulerAngles);
		Assert.Equal("(5, 5, 5) (20, 0, 0)", At("n").position + " " + At("n").eulerAngles);
		Assert.Equal("(0, 0, 0) (0, 0, 2)", At("f").position + " " + (At("f").GetComponent(typeof(ConstantForce)) as ConstantForce).force);
	}

	[Fact]
	public void MoverDifferent_goes_to_end_and_turns_back()
	{
		Program.Run(new[] { "p 0,0,0 MoverDifferent start=0,0,0 end=0.95,0,0 totaltime=4" }, 6);
		Assert.Equal("(0.75, 0, 0)", At("p").position.ToString());
	}

	[Theory]
	[InlineData(typeof(PhysicsFPSWalker), "0,0,0", "(0.2, 0, 0)")]
	[InlineData(typeof(PhysicsFPSWalker), "1,0,0", "(1, 0, 0)")]
	[InlineData(typeof(RigidBodyController), "5,0,0", "(5.2, 0, 0)")]
	public void Leaving_the_support_pushes_below_maxSpeed_if_capped_and_clears_it(System.Type script, string velocity, string expected)
	{
		// Frame 1 sends OnCollisionStay before Update, and frames 2 and 3 each send
		// OnCollisionExit. The parent fields set to s hold the component of s that matches each
		// field's type, which Parse finds.
		Program.Run(new[] { "s 0.1,0,0 Rigidbody", "w 0,0,0 Rigidbody velocity=" + velocity + " " + script.Name
			+ " parent_body_=s parent_rigidbody_=s maxSpeed=1", "@1 w OnCollisionStay", "@2 w OnCollisionExit", "@3 w OnCollisionExit" }, 3);
		// This is dynamic because the two script types have no shown common type that holds
		// grounded and the parent fields.
		dynamic walker = At("w").GetComponent(script);
		Assert.Equal(expected, At("w").rigidbody.velocity.ToString());
		Assert.Equal(script == typeof(PhysicsFPSWalker), walker.grounded);
		Assert.Null(walker.parent_body_);
		Assert.Null(walker.parent_rigidbody_);
	}
}
