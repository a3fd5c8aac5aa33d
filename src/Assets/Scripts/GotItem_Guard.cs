/*
 * When Item_Remain.count reaches zero, picks a new 3–5 s spawn delay and destroys the guard
 * effect.
 */
using UnityEngine;

public class GotItem_Guard : MonoBehaviour {

    // ---------------------------------------------------------------------

    public void Update()
	{
		if (Item_Remain.count <= 0) {
			Spawner.emerge_delay = Random.Range(3f, 5f);
			Destroy(gameObject);
		}
	}
}
