/*
 * While the effect lasts, drops one randomly placed and randomly rotated medal every interval
 * seconds, choosing among three prefabs by a weighted roll. Once Item_Remain.count reaches zero,
 * it resets bonus_rate, rerolls the spawn delay and destroys itself.
 */
using UnityEngine;

public class GotItem_Mercy : MonoBehaviour
{
	public int ini_flag;
	public Transform prefab1;
    public Transform prefab2;
	public Transform prefab3;
	public float time_save;
	public int medal_type;
	public float interval;

    // ---------------------------------------------------------------------

    public void Awake()
	{
		medal_type = 0;
		interval = 0.1f;
	}

    // ---------------------------------------------------------------------

    public void Update()
	{
		if (ini_flag == 0) {
			time_save = Time.time;
			ini_flag = 1;
		}

		// time_save advances by exactly interval instead of jumping to Time.time. At most one
		// medal spawns per frame, so a 0.3 s frame spawns one medal and the backlog is caught up
		// over the next frames.
		if (Time.time > time_save + interval) {
			time_save += interval;
			
			Vector3 tmp_v = new Vector3(Random.Range(-6f, 6f), Random.Range(9f, 12f), Random.Range(-3.5f, 3f));
			Quaternion tmp_q = Quaternion.AngleAxis(Random.Range(0, 360f), Vector3.forward) * 
							   Quaternion.AngleAxis(Random.Range(0, 360f), Vector3.up) * 
							   Quaternion.AngleAxis(Random.Range(0, 360f), Vector3.right);

			// The integer Random.Range excludes 100. Rolls 0–89 give prefab1 (90%), 90–97 give
			// prefab2 (8%) and 98–99 give prefab3 (2%).
			medal_type = Random.Range(0, 100);
			if (medal_type < 90) {
				Instantiate(prefab1, tmp_v, tmp_q);
			}
			else if (medal_type < 98) {
				Instantiate(prefab2, tmp_v, tmp_q);
			}
			else {
				Instantiate(prefab3, tmp_v, tmp_q);
			}
		}

		if (Item_Remain.count <= 0) {
			Super_Spawner.bonus_rate = 1;
			Spawner.emerge_delay = Random.Range(3f, 5f);
			Destroy(gameObject);
		}
	}
}
