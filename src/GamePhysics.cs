/*
 * Sets the global gravity once at startup from the inspector value mGravity.
 */
using UnityEngine;

// Controls physics.
public class GamePhysics : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	public float mGravity = -9.8f;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Awake()
	{
		// Physics.gravity applies to every rigidbody in the scene, and only its y component is set
		// here.
		Physics.gravity = new Vector3(0, mGravity, 0);
	}
}
