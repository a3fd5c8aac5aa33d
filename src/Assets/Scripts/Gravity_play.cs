/*
 * Raises global gravity to -32.7 on y when this object awakes, about 3.3 times Earth's value.
 */
using UnityEngine;

public class Gravity_play : MonoBehaviour
{
    // ---------------------------------------------------------------------

    public void Awake()
	{
		Physics.gravity = new Vector3(0, -32.7f, 0);
	}
}
