/*
 * Uses the same sliding motion as the other pickups, but a catch spawns a single obstacle at (0,
 * 10, 0) whose scale and the resulting item count both grow with the sum of the three Text_Source
 * remain counters. It sets time_speed to 0 and fire_speed to 1, the opposite of the other pickups.
 */
using UnityEngine;

[System.Serializable]
public class Item_Get_Obstacle : MonoBehaviour {
	public Transform prefab;
	public Transform sound_prefab;

	//現れた位置から5m進んだら消える
	public virtual void Update () {
	
		float pos_x = 5 * Item_Main.direction + Item_Main.speed * (Time.time - Item_Main.emerge_time) * Item_Main.direction * -1;

		if (Mathf.Abs (pos_x) > 5) {
			//アイテム獲得している周期は距離が短くなる
			Item_Main.emerge_remain = (int)(Item_Main.emerge_remain / 2f);
			Object.Destroy (gameObject);
		} else {
			Vector3 newPosition = new Vector3 (pos_x, 3.5f, 2.2f);
			rigidbody.MovePosition (newPosition);
		}
		if (Item_Remain.count > 0) {
			Object.Destroy (gameObject);
		}
	}

	public virtual void OnCollisionEnter (Collision col) {
		if (col.gameObject.name == "Medal S Prefab(Clone)" ||
		    col.gameObject.name == "Medal G Prefab(Clone)" ||
		    col.gameObject.name == "Medal P Prefab(Clone)" ||
		    col.gameObject.name == "Medal R Prefab(Clone)") {
						if (Item_Remain.count <= 0) {
								Item_Remain.time_speed = 0;
								Item_Remain.fire_speed = 1;
								Vector3 pos = new Vector3 (0f, 10f, 0f);
								Quaternion rot = Quaternion.AngleAxis (0f, Vector3.right)
										* Quaternion.AngleAxis (0f, Vector3.up)
										* Quaternion.AngleAxis (0f, Vector3.forward);
								//インスタンシエイト
								Transform new_prefab = null;
								int remain = Text_Source.remain_s + Text_Source.remain_g + Text_Source.remain_p;

								new_prefab = (Transform)Instantiate (prefab, pos, rot);
								Item_Remain.count = 20;
								// Above 100, each axis grows by 0.005 per unit over the limit, so
								// a remain of 150 adds 0.25.
								if (remain > 100) {
										new_prefab.localScale = new_prefab.localScale + new Vector3 ((remain - 100) * 0.005f, (remain - 100) * 0.005f, (remain - 100) * 0.005f);
								}
								// Integer division truncates toward zero: a remain of 150 gives
								// 25, 95 gives 20 and 60 gives 16.
								Item_Remain.count = 20 + (remain - 100) / 10;

								Instantiate (sound_prefab, transform.position, transform.rotation);
						}
						Destroy (gameObject);
				}
	}

	
}
