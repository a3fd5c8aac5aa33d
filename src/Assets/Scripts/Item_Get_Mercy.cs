/*
 * Moves the mercy item across the field each frame. A medal hit while Item_Remain.count is not
 * positive sets bonus_rate to 5, spawns a prefab at (0,9,6) turned 180° on y, plays a sound and
 * sets count to 25.
 */
using UnityEngine;

public class Item_Get_Mercy : MonoBehaviour
{	
	public Transform prefab;
	public Transform sound_prefab;

    // ---------------------------------------------------------------------

    public void Update()
	{
		float pos_x = 5 * Item_Main.direction + Item_Main.speed * (Time.time - Item_Main.emerge_time) * Item_Main.direction * -1;
		// An unhit crossing halves emerge_remain, truncated, so 3 becomes 1.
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
			// With count already positive, the hit only consumes the item.
			if (Item_Remain.count <= 0) {
				Item_Remain.time_speed = 1f;
				Item_Remain.fire_speed = 0;
				// This is higher than the bonus item's 3; GotItem_Mercy resets it to 1 when count
				// returns to zero.
				Super_Spawner.bonus_rate = 5;
				
				Vector3 tmp_v = new Vector3(0, 9, 6);
				Quaternion tmp_q = Quaternion.AngleAxis(0, Vector3.right) * 
								   Quaternion.AngleAxis(180, Vector3.up) * 
								   Quaternion.AngleAxis(0, Vector3.forward);
				Instantiate(prefab, tmp_v, tmp_q);
				
				// count is a float elsewhere, so this integer 25 is converted implicitly, the same
				// as 25f.
				Item_Remain.count = 25;
				Instantiate(sound_prefab, transform.position, transform.rotation);
			}
			Destroy(gameObject);
		}
	}
}
