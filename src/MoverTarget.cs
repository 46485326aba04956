using UnityEngine;

public class MoverTarget : MonoBehaviour
{

	/// <summary>
	/// Looked up with GameObject.Find. A name that matches nothing ends the chain.
	/// </summary>
	public string next_target_="";

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
