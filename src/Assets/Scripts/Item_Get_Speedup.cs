/*
 * Moves a speed-up item across the field, using the spawn parameters in Item_Main to place it each
 * frame. When a medal hits it, it starts a timed boost: it sets shared static state in Item_Remain
 * and Pusher, then spawns three prefabs and a sound. The item removes itself when it leaves the
 * field, when a medal hits it, or on any frame while a timer is still counting.
 */
using UnityEngine;

[System.Serializable]
public class Item_Get_Speedup : MonoBehaviour {
	
	public Transform prefab1;
	public Transform prefab2;
	public Transform prefab3;
	public Transform sound_prefab;
	
	public virtual void Update() {
		// Starts at x = 5 × direction and moves toward the other side at speed units per second;
		// e.g. direction 1, speed 4, one second after emerging gives 5 - 4 = 1.
		float pos_x = 5 * Item_Main.direction + Item_Main.speed * (Time.time - Item_Main.emerge_time) * Item_Main.direction * -1;
		
		if (Mathf.Abs(pos_x) > 5) {
			// Missing the item halves the countdown to the next spawn, e.g. 30 becomes 15.
			Item_Main.emerge_remain = (int)(Item_Main.emerge_remain / 2f);
			Destroy(gameObject);
		} else {
			Vector3 next_pos = new Vector3(pos_x, 3.5f, 2.2f);
			rigidbody.MovePosition(next_pos);
		}
		// Checked every frame, so the item vanishes as soon as any timed effect is running.
		if (Item_Remain.count > 0) {
			Destroy(gameObject);
		}
	}
	
	public virtual void OnCollisionEnter(Collision col) {
		if (col.gameObject.name == "Medal S Prefab(Clone)" || col.gameObject.name == "Medal G Prefab(Clone)" || col.gameObject.name == "Medal P Prefab(Clone)" || col.gameObject.name == "Medal R Prefab(Clone)") {
			// The boost only applies when no timer is running; otherwise the medal just uses up
			// the item.
			if (Item_Remain.count <= 0) {
				Item_Remain.time_speed = 1.0f;
				Item_Remain.fire_speed = 0;
				Pusher.texture_type = 2;
				Pusher.speed_rate = 3.5f;
				
				Vector3 pos1 = new Vector3(0, 10, 0);
				Quaternion qua1 = Quaternion.AngleAxis(0, Vector3.right) * Quaternion.AngleAxis(0, Vector3.up) * Quaternion.AngleAxis(0, Vector3.forward);
				Instantiate(prefab1, pos1, qua1);
				Vector3 pos2 = new Vector3(-2.1475f, 0.8f, 5.6f);
				qua1 = Quaternion.AngleAxis(0, Vector3.right) * Quaternion.AngleAxis(0, Vector3.up) * Quaternion.AngleAxis(-45, Vector3.forward);
				Instantiate(prefab2, pos2, qua1);
				Vector3 pos3 = new Vector3(2.1475f, 0.8f, 5.6f);
				qua1 = Quaternion.AngleAxis(0, Vector3.right) * Quaternion.AngleAxis(0, Vector3.up) * Quaternion.AngleAxis(45, Vector3.forward);
				Instantiate(prefab3, pos3, qua1);
				
				// With time_speed 1.0, Item_Remain lowers this by one per second, so the boost
				// lasts 25 seconds.
				Item_Remain.count = 25;
				
				Instantiate(sound_prefab, transform.position, transform.rotation);
			}
			Destroy(gameObject);
		}
	}
}
