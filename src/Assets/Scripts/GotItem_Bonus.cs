/*
 * Once Item_Remain.count reaches zero, resets bonus_rate to 1, picks a new 3–5 s spawn delay and
 * destroys itself.
 */
using UnityEngine;

public class GotItem_Bonus : MonoBehaviour {

    // ---------------------------------------------------------------------

    public void Update()
	{
		if (Item_Remain.count <= 0) {
			Super_Spawner.bonus_rate = 1;
			Spawner.emerge_delay = Random.Range(3f, 5f);
			Destroy(gameObject);
		}
	}
}
