/*
 * Moves the guard item across the field each frame. A medal hit while Item_Remain.count is not
 * positive builds six copies of one prefab as barriers: two at the back at x ±2.5, plus two long
 * and two short rescaled pieces near the front at z -5.7. It then sets count to 25 and plays a
 * sound.
 */
using UnityEngine;

public class Item_Get_Guard : MonoBehaviour
{
	public Transform prefab;
	public Transform sound_prefab;

    // ---------------------------------------------------------------------

    public void Update()
	{
		float pos_x = 5 * Item_Main.direction + Item_Main.speed * (Time.time - Item_Main.emerge_time) * Item_Main.direction * -1;
		// An unhit crossing halves emerge_remain, so 9 becomes 4.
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
				Item_Remain.time_speed = 1f;
				Item_Remain.fire_speed = 0;
				
				// tmp_object holds the returned instance so that its scale can be changed; the
				// first two copies keep the prefab's own scale.
				Transform tmp_object = null;
				Vector3 tmp_v = new Vector3(-2.50f, 1.00f, 2.30f);
				// The back pair is tilted 90° about x only, so both stand the same way at mirrored
				// x positions.
				Quaternion tmp_q = Quaternion.AngleAxis(90, Vector3.right) * 
								   Quaternion.AngleAxis(0, Vector3.up) * 
								   Quaternion.AngleAxis(0, Vector3.forward);
				Instantiate(prefab, tmp_v, tmp_q);

				tmp_v = new Vector3(2.50f, 1.00f, 2.30f);
				tmp_q = Quaternion.AngleAxis(90, Vector3.right) * 
						Quaternion.AngleAxis(0, Vector3.up) * 
						Quaternion.AngleAxis(0, Vector3.forward);
				Instantiate(prefab, tmp_v, tmp_q);

				tmp_v = new Vector3(-2.90f, 0.50f, -5.7f);
				tmp_q = Quaternion.AngleAxis(90, Vector3.right) * 
						Quaternion.AngleAxis(0, Vector3.up) * 
						Quaternion.AngleAxis(0, Vector3.forward);
				// The cast holds because prefab is a Transform, so Instantiate returns the clone's
				// Transform.
				tmp_object = (Transform)Instantiate(prefab, tmp_v, tmp_q);
				// Thin in x (0.05) and long in y (4), which becomes the depth direction after the
				// 90° x tilt.
				tmp_object.localScale = new Vector3(0.050f, 4.000f, 1.200f);

				tmp_v = new Vector3(2.90f, 0.50f, -5.7f);
				tmp_q = Quaternion.AngleAxis(90, Vector3.right) * 
						Quaternion.AngleAxis(0, Vector3.up) * 
						Quaternion.AngleAxis(0, Vector3.forward);
				tmp_object = (Transform)Instantiate(prefab, tmp_v, tmp_q);
				tmp_object.localScale = new Vector3(0.050f, 4.000f, 1.200f);

				// This pair turns 90° about both z and y instead of x and is shorter in z (0.4
				// versus 1.2). It sits at x ±2.7, just inside the long pieces at ±2.9.
				tmp_v = new Vector3(-2.70f, 0.50f, -5.7f);
				tmp_q = Quaternion.AngleAxis(0, Vector3.right) * 
						Quaternion.AngleAxis(90, Vector3.up) * 
						Quaternion.AngleAxis(90, Vector3.forward);
				tmp_object = (Transform)Instantiate(prefab, tmp_v, tmp_q);
				tmp_object.localScale = new Vector3(0.050f, 4.000f, 0.400f);

				tmp_v = new Vector3(2.70f, 0.50f, -5.7f);
				tmp_q = Quaternion.AngleAxis(0, Vector3.right) * 
						Quaternion.AngleAxis(90, Vector3.up) * 
						Quaternion.AngleAxis(90, Vector3.forward);
				tmp_object = (Transform)Instantiate(prefab, tmp_v, tmp_q);
				tmp_object.localScale = new Vector3(0.050f, 4.000f, 0.400f);

				// Setting count last means the item blocks only start after all six pieces exist
				// within this same call.
				Item_Remain.count = 25f;
				Instantiate(sound_prefab, transform.position, transform.rotation);
			}
			Destroy(gameObject);
		}
	}
}
