/*
 * Spawns the starting medals once in Start: a fixed layout for a new game, or random positions for
 * a continue. On continue it creates one object per remaining count in Text_Source for each
 * prefab. Score.Awake fills those counts, and Awake runs before Start for objects in the loaded
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class h : MonoBehaviour {

	public Rigidbody prefab1;		//通常メダル
	public Rigidbody prefab2;		//各通常メダル
	public Rigidbody prefab3;		//各通常メダル
	public Rigidbody prefab4;		//各通常メダル
	
	// Use this for initialization
	public virtual void Start () {
		if (Variable_Global.start_or_continue == 0) {	//start or continue
			Start_Setting();	//スタート時
		} else {
			Continue_Setting();	//コンティニュー時
		}
	}
	
	//スタート時
	public virtual void Start_Setting() {
		//通常メダル
		Vector3 pos1;
		Quaternion qua1;
		
		//ベース分
		for (int i = 1; i >= 0; i--) {
			for (int j = 0; j <= i; j++) {
				for (int k = 0; k <= 3 + i; k++) {
					pos1 = new Vector3(-1.5f - i * 0.5f + k * 1, 0.8f - i * 0.15f, -1 - j * 1);
					Instantiate(prefab1, pos1, transform.rotation);
				}
			}
		}
		//払い出し
		pos1 = new Vector3(-0.5f, 3.0f, 3.45f);
		// Two medals stood on edge, turned +90° and -90° about x.
		qua1 = Quaternion.AngleAxis(90, Vector3.right);		//90°x
		Instantiate(prefab1, pos1, qua1);
		pos1 = new Vector3(0.5f, 3.0f, 3.45f);
		qua1 = Quaternion.AngleAxis(-90, Vector3.right);
		Instantiate(prefab1, pos1, qua1);
		
		//三角形ブロック内
		for (int i = 3; i > 0; i--) {
			// Each layer holds (i+1)² medals, 16, 9 and 4, so 29 in all; higher i sits lower (y =
			// 2.25 - 0.15i) and spreads wider.
			for (int j = 0; j <= i; j++) {
				for (int k = 0; k <= i; k++) {
					pos1 = new Vector3(0 - i * 0.5f + j * 1, 2.25f - i * 0.15f, 2.25f + i * 0.25f - k * 1);
					Instantiate(prefab1, pos1, transform.rotation);
				}
			}
		}
		//三角形ブロックの真ん中
		pos1 = new Vector3(0, 2.25f, 2.25f);
		Instantiate(prefab2, pos1, transform.rotation);
	}
	
	//コンティニュー時
	public virtual void Continue_Setting() {
		//通常メダル
		Vector3 pos1;
		
		// Float ranges include both ends; the z range shrinks for higher-value prefabs, keeping
		// them further back.
		for (int i = 0; i < Text_Source.remain_s; i++) {
			float rand_x = Random.Range(-1.9f, 1.9f);
			float rand_y = Random.Range(1.6f, 4.0f);
			float rand_z = Random.Range(-1.0f, 3.0f);
			pos1 = new Vector3(rand_x, rand_y, rand_z);		//1場外
			Instantiate(prefab1, pos1, transform.rotation);
		}
		for (int i = 0; i < Text_Source.remain_g; i++) {
			float rand_x = Random.Range(-1.6f, 1.6f);
			float rand_y = Random.Range(1.6f, 4.0f);
			float rand_z = Random.Range(0.5f, 3.0f);
			pos1 = new Vector3(rand_x, rand_y, rand_z);	//5場外
			Instantiate(prefab2, pos1, transform.rotation);
		}
		for (int i = 0; i < Text_Source.remain_p; i++) {
			float rand_x = Random.Range(-1.30f, 1.30f);
			float rand_y = Random.Range(1.6f, 4.0f);
			float rand_z = Random.Range(1.5f, 3.0f);
			pos1 = new Vector3(rand_x, rand_y, rand_z);	//25場外
			Instantiate(prefab3, pos1, transform.rotation);
		}
		for (int i = 0; i < Text_Source.remain_r; i++) {
			float rand_x = Random.Range(-1.30f, 1.30f);
			float rand_y = Random.Range(1.6f, 4.0f);
			float rand_z = Random.Range(1.5f, 3.0f);
			pos1 = new Vector3(rand_x, rand_y, rand_z);	//125場外
			Instantiate(prefab4, pos1, transform.rotation);
		}
	}
}
