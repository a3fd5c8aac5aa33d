/*
 * Destroys its own object as soon as it awakes.
 */
using UnityEngine;

public class Class_Start : MonoBehaviour
{
	void Awake()
	{
		Destroy(gameObject);		// Class_Start objectは破壊。
	}
}
