/*
 * Slides the body back and forth along z from the position captured in Awake. It moves faster as
 * Text_Source.extreme_b grows and stops when Item_Remain.count runs out.
 */
using UnityEngine;

public class GotItem_Pusher : MonoBehaviour
{
	public int ini_flag;
	public float time_save;
	public Vector3 origin;

    // ---------------------------------------------------------------------

	public void Awake()
	{
		origin = rigidbody.position;
	}

    // ---------------------------------------------------------------------

    public void Update()
	{
		// Each step of extreme_b above 1 adds 10% speed, so extreme_b 4 gives 1.3; anything below
		// 1 is clamped to 1.
		float speed_rate = 1 + (Text_Source.extreme_b - 1) * (0.1f);
		if (speed_rate < 1.0f) speed_rate = 1.0f;

		if (ini_flag == 0) {
			time_save = Time.time;
			ini_flag = 1;
		}
		
		// sin+1 spans 0..2, so the z offset ranges from 0 to -3 from origin.
		Vector3 tmp_v = new Vector3(0, 0, (Mathf.Sin(((Time.time - time_save) - 1f) * 1.97f * speed_rate) + 1) * -1.5f);
		rigidbody.MovePosition(origin + tmp_v);
		
		if (Item_Remain.count <= 0) {
			Spawner.emerge_delay = Random.Range(3f, 5f);
			Destroy(gameObject);
		}
	}
}
