/*
 * Moves the genocide item across the field each frame. A medal hit while Item_Remain.count is not
 * positive spawns the effect prefab just above the floor, plays a sound, and places a second
 * prefab well below the field. It also sets a count that grows with the player's medal stock.
 */
using UnityEngine;

public class Item_Get_Genocide : MonoBehaviour
{
	public Transform prefab;
	public Transform prefab_2;
	public Transform sound_prefab;

    // ---------------------------------------------------------------------

	public void Update()
	{
		float pos_x = 5 * Item_Main.direction + Item_Main.speed * (Time.time - Item_Main.emerge_time) * Item_Main.direction * -1;
		// An unhit crossing halves emerge_remain, truncated.
		if (Mathf.Abs(pos_x) > 5) {
			Item_Main.emerge_remain = (int)(Item_Main.emerge_remain / 2f);
			Destroy(gameObject);
		}
		else {
			Vector3 tmp_v = new Vector3(pos_x, 3.5f, 2.20f);
			rigidbody.MovePosition(tmp_v);
		}

		if (Item_Remain.count > 0) Destroy(gameObject);
	}

    // ---------------------------------------------------------------------

    void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "Medal S Prefab(Clone)" || col.gameObject.name == "Medal G Prefab(Clone)" ||
			col.gameObject.name == "Medal P Prefab(Clone)" || col.gameObject.name == "Medal R Prefab(Clone)") {
			if (Item_Remain.count <= 0) {
				// time_speed is 0.15 here, slower than the 1 used by most other items.
				Item_Remain.time_speed = 0.15f;
				Item_Remain.fire_speed = 0;
				
				Vector3 tmp_v = new Vector3(0, 0.40f, 2.00f);
				Quaternion tmp_q = Quaternion.AngleAxis(0, Vector3.forward) * 
								   Quaternion.AngleAxis(180, Vector3.up) * 
								   Quaternion.AngleAxis(0, Vector3.right);
				Instantiate(prefab, tmp_v, tmp_q);
				
				Item_Remain.count = 30f;
				int remain = Text_Source.remain_s + Text_Source.remain_g + Text_Source.remain_p;
				// The integer division drops remainders, so 355 medals give 30 + 155/10 = 30 + 15
				// = 45; a stock of 200 or fewer keeps 30.
				if (remain > 200) Item_Remain.count += (remain - 200) / 10;
				
				Instantiate(sound_prefab, transform.position, transform.rotation);
				
				tmp_v = new Vector3(0, -4.5f, 1.50f);
				tmp_q = Quaternion.AngleAxis(0, Vector3.forward) * 
						Quaternion.AngleAxis(0, Vector3.up) * 
						Quaternion.AngleAxis(0, Vector3.right);
				Instantiate(prefab_2, tmp_v, tmp_q);
			}
			Destroy(gameObject);
		}
	}
}
