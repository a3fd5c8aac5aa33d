/*
 * Moves the obstacle along a fixed wobbling path every frame until Item_Remain.count reaches zero,
 * then rerolls the spawn delay and destroys it.
 */
using UnityEngine;

public class GotItem_Obstacle : MonoBehaviour {

    // ---------------------------------------------------------------------

    public void Update()
	{
		// x swings ±1.5 at 3.37 rad/s while z wobbles around 2.2 by ±0.2 at 5.37 rad/s; y stays at
		// 3.5.
		Vector3 tmp_v = new Vector3(Mathf.Sin(Time.time * 3.37f) * 1.5f, 3.5f, 2.2f + 
									Mathf.Sin(Time.time * 5.37f) * 0.2f);
		rigidbody.MovePosition(tmp_v);
		
		if (Item_Remain.count <= 0) {
			Spawner.emerge_delay = Random.Range(3f, 5f);
			Destroy(gameObject);
		}
	}
}
