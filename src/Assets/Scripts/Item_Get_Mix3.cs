/*
 * Same pickup as Item_Get_Mix, except that a catch while Item_Remain.count is not positive applies
 * three distinct effects drawn at random from five instead of two. Its motion comes from the
 * static Item_Main fields, it removes itself while count is positive, and a catch sets count to
 * 25. The Get_*_Mix methods place prefabs at fixed positions, and the bonus and speed-up methods
 * also change static fields on Super_Spawner and Pusher.
 */
using UnityEngine;

[System.Serializable]
public class Item_Get_Mix3 : MonoBehaviour {
	public Transform prefab_pusher1;
	public Transform prefab_pusher2;
	public Transform prefab_pusher3;
	public Transform prefab_guard;
	public Transform prefab_inductor;
	public Transform prefab_bonus;
	public Transform prefab_speedup1;
	public Transform prefab_speedup2;
	public Transform prefab_speedup3;
	public Transform sound_prefab;

	//現れた位置から5m進んだら消える
	public virtual void Update () {
	
		// The position is direction * (5 - speed * elapsed); for example, direction -1 and speed 1
		// give -5 at emergence and 0 after 5 s.
		float pos_x = 5 * Item_Main.direction + Item_Main.speed * (Time.time - Item_Main.emerge_time) * Item_Main.direction * -1;

		// Past ±5 the pickup is lost uncaught; the truncating halving turns 9 into 4.
		if (Mathf.Abs (pos_x) > 5) {
			//アイテム獲得している周期は距離が短くなる
			Item_Main.emerge_remain = (int)(Item_Main.emerge_remain / 2f);
			Object.Destroy (gameObject);
		} else {
			Vector3 newPosition = new Vector3 (pos_x, 3.5f, 2.2f);
			rigidbody.MovePosition (newPosition);
		}
		// While an effect is running (count above zero), no pickup stays on the board.
		if (Item_Remain.count > 0) {
			Object.Destroy (gameObject);
		}
	}

	/// <summary>
	/// A hit counts only when the other object has one of the four medal clone names; the pickup is
	/// destroyed on every such hit, but effects apply only if count is zero or less.
	/// </summary>
	public virtual void OnCollisionEnter (Collision col) {
		if (col.gameObject.name == "Medal S Prefab(Clone)" ||
		    col.gameObject.name == "Medal G Prefab(Clone)" ||
		    col.gameObject.name == "Medal P Prefab(Clone)" ||
		    col.gameObject.name == "Medal R Prefab(Clone)") {
						if (Item_Remain.count <= 0) {
								Item_Remain.time_speed = 1;
								Item_Remain.fire_speed = 0;
								//ランダムアイテム獲得と時間と数の設定
								int[] med = new int[5]{ 1, 2, 3, 4, 5 };

								int i;
								int j;
								int tmp;
								// Shuffles 1 to 5 by swapping each slot i, from 4 down to 1, with
								// a random slot from 0 to i; the exclusive upper bound of
								// Random.Range needs i + 1.
								for (i = 4; i > 0; i--) {
										j = Random.Range (0, i + 1);
										tmp = med [i];
										med [i] = med [j];
										med [j] = tmp;
								}

								// Taking the first three shuffled values gives three different
								// effects; for example, {2, 5, 3, ...} runs the guard, speed-up
								// and inductor effects.
								for (i = 0; i < 3; i++) {
										if (med [i] == 1) {
												Get_Pusher_Mix ();
										} else if (med [i] == 2) {
												Get_Guard_Mix ();
										} else if (med [i] == 3) {
												Get_Inductor_Mix ();
										} else if (med [i] == 4) {
												Get_Bonus_Mix ();
										} else if (med [i] == 5) {
												Get_Speedup_Mix ();
										}
								}
						
						
								Item_Remain.count = 25;
								Instantiate (sound_prefab, transform.position, transform.rotation);
						}
						Destroy (gameObject);
				}
	}

	/// <summary>
	/// A centre pusher at z 6.5 and a pair at x ±1.7, z 2.5, yawed ±45° about up.
	/// </summary>
	public virtual void Get_Pusher_Mix (){
		Vector3 pos = new Vector3 (0,0.5f,6.5f);
		Quaternion rot = Quaternion.AngleAxis (0f, Vector3.right)
			* Quaternion.AngleAxis (0f, Vector3.up)
				* Quaternion.AngleAxis(0f, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_pusher1, pos , rot);
		pos = new Vector3 (-1.7f,0.5f,2.5f);
		rot = Quaternion.AngleAxis (0f, Vector3.right)
			* Quaternion.AngleAxis (45, Vector3.up)
				* Quaternion.AngleAxis(0f, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_pusher2, pos , rot);
		pos = new Vector3 (1.7f,0.5f,2.5f);
		rot = Quaternion.AngleAxis (0f, Vector3.right)
			* Quaternion.AngleAxis (-45, Vector3.up)
				* Quaternion.AngleAxis(0f, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_pusher3, pos , rot);
	}
	
	/// <summary>
	/// Two front guards at x ±2.5 and four rear pieces at z -5.7; each rear piece gets its
	/// localScale set after Instantiate.
	/// </summary>
	public virtual void Get_Guard_Mix (){
		Transform new_item = null;
		Vector3 pos = new Vector3 (-2.5f,1f,2.3f);
		Quaternion rot = Quaternion.AngleAxis (90, Vector3.right)
			* Quaternion.AngleAxis (0, Vector3.up)
				* Quaternion.AngleAxis(0, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_guard , pos , rot);
		pos = new Vector3 (2.5f,1f,2.3f);
		rot = Quaternion.AngleAxis (90, Vector3.right)
			* Quaternion.AngleAxis (0, Vector3.up)
				* Quaternion.AngleAxis(0, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_guard , pos , rot);
		//set_back_vertical_guard
		pos = new Vector3(-2.9f, 0.5f, -5.7f);
		rot = Quaternion.AngleAxis(90, Vector3.right)
			* Quaternion.AngleAxis(0f, Vector3.up)
				* Quaternion.AngleAxis(0f, Vector3.forward);
		new_item = (Transform)Instantiate(prefab_guard, pos, rot);
		new_item.localScale = new Vector3(0.05f, 4.0f, 1.2f);
		
		//set_back_vertical_guard
		pos = new Vector3(2.9f, 0.5f, -5.7f);
		rot = Quaternion.AngleAxis(90, Vector3.right)
			* Quaternion.AngleAxis(0f, Vector3.up)
				* Quaternion.AngleAxis(0f, Vector3.forward);
		new_item = (Transform)Instantiate(prefab_guard, pos, rot);
		new_item.localScale = new Vector3(0.05f, 4.0f, 1.2f);
		
		//set_back_vertical_guard
		pos = new Vector3(-2.7f, 0.5f, -5.7f);
		// The inner rear pair uses a forward-then-up 90° turn and a 0.4 depth, where the outer
		// pair uses 1.2.
		rot = Quaternion.AngleAxis(0, Vector3.right)
			* Quaternion.AngleAxis(90, Vector3.up)
				* Quaternion.AngleAxis(90, Vector3.forward);
		new_item = (Transform)Instantiate(prefab_guard, pos, rot);
		new_item.localScale = new Vector3(0.05f, 4.0f, 0.4f);
		
		//set_back_vertical_guard
		pos = new Vector3(2.7f, 0.5f, -5.7f);
		rot = Quaternion.AngleAxis(0, Vector3.right)
			* Quaternion.AngleAxis(90, Vector3.up)
				* Quaternion.AngleAxis(90, Vector3.forward);
		new_item = (Transform)Instantiate(prefab_guard, pos, rot);
		new_item.localScale = new Vector3(0.05f, 4.0f, 0.4f);
	}
	
	/// <summary>
	/// Mirrored inductors at x ±1.88 whose rotations differ only in the sign of the 45° turn about
	/// X.
	/// </summary>
	public virtual void Get_Inductor_Mix (){
		Vector3 pos = new Vector3 (1.88f,-0.38f,-3.5f);
		Quaternion rot = Quaternion.AngleAxis (90, Vector3.up)
			* Quaternion.AngleAxis (45, Vector3.right)
				* Quaternion.AngleAxis(90, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_inductor , pos , rot);
		pos = new Vector3 (-1.88f,-0.38f,-3.5f);
		rot = Quaternion.AngleAxis (90, Vector3.up)
			* Quaternion.AngleAxis (-45, Vector3.right)
				* Quaternion.AngleAxis(90, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_inductor , pos , rot);
	}
	
	public virtual void Get_Bonus_Mix (){
		
		// Sets the spawner's bonus_rate before the bonus prefab appears at (0, 9, 6), turned 180°
		// about up.
		Super_Spawner.bonus_rate = 3;
		
		Vector3 pos = new Vector3 (0f, 9f, 6f);
		Quaternion rot = Quaternion.AngleAxis (0f, Vector3.right)
			* Quaternion.AngleAxis (180f, Vector3.up)
				* Quaternion.AngleAxis (0f, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_bonus , pos , rot);
	}
	
	public virtual void Get_Speedup_Mix (){
		// Changes Pusher's static texture and speed values, then places speedup1 overhead and a
		// mirrored pair at x ±2.1475 rolled -45° and +45°.
		Pusher.texture_type = 2;
		Pusher.speed_rate = 3.5f;
		Vector3 pos = new Vector3 (0f, 10f, 0f);
		Quaternion rot = Quaternion.AngleAxis (0f, Vector3.right)
			* Quaternion.AngleAxis (0f, Vector3.up)
				* Quaternion.AngleAxis(0f, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_speedup1 , pos , rot);
		pos = new Vector3 (-2.1475f, 0.8f, 5.6f);
		rot = Quaternion.AngleAxis (0f, Vector3.right)
			* Quaternion.AngleAxis (0f, Vector3.up)
				* Quaternion.AngleAxis(-45, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_speedup2 , pos , rot);
		pos = new Vector3 (2.1475f, 0.8f, 5.6f);
		rot = Quaternion.AngleAxis (0f, Vector3.right)
			* Quaternion.AngleAxis (0f, Vector3.up)
				* Quaternion.AngleAxis(45, Vector3.forward);
		//インスタンシエイト
		Instantiate(prefab_speedup3 , pos , rot);
	}
}
