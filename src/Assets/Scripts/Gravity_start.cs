/*
 * Sets global gravity back to Earth's -9.81 on y when this object awakes, replacing Gravity_play's
 * stronger value.
 */
using UnityEngine;

public class Gravity_start : MonoBehaviour
{
    // ---------------------------------------------------------------------

    public void Awake()
	{
		Physics.gravity = new Vector3(0, -9.81f, 0);
	}
}
