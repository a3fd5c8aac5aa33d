/*
 * Once Item_Remain.count reaches zero, sets Pusher texture_type and speed_rate to 1, rerolls the
 * spawn delay and destroys itself.
 */
using UnityEngine;

public class GotItem_Speedup : MonoBehaviour {

    // ---------------------------------------------------------------------

	public void Update()
	{
		if (Item_Remain.count <= 0) {
			Pusher.texture_type = 1;
			Pusher.speed_rate = 1;
			Spawner.emerge_delay = Random.Range(3f, 5f);
			Destroy(gameObject);
		}
	}
}
