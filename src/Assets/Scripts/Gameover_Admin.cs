/*
 * Shows and hides a game-over object by watching the shared Score.score, so that at most one
 * instance exists at a time.
 */
using UnityEngine;

public class Gameover_Admin : MonoBehaviour
{
	public GameObject object1;
	public int flag;

    // ---------------------------------------------------------------------

    public void Awake()
	{
		flag = 0;
	}

    // ---------------------------------------------------------------------

    public void Update()
	{
		// flag 0 means no object is spawned. Without the flag check, a new copy would appear every
		// frame while the score stays at or below zero.
		if (Score.score <= 0 && flag == 0) {
			flag = 1;
			object1 = (GameObject)Instantiate(Resources.Load("Gameover", typeof(GameObject)), gameObject.transform.position, gameObject.transform.rotation);
		}
		else if (Score.score > 0 && flag == 1) {
			Destroy(object1);
			flag = 0;
		}
	}
}
