/*
 * Payout trigger. While enabled_flag is 1, a medal entering it adds 1, 5, 25 or 125 to Score.score
 * by type. It also moves one medal from the remaining count to the gotten count, plays a matching
 * sound and is destroyed. While the flag is anything else, entries are ignored.
 */
using UnityEngine;

[System.Serializable]
public class Remover2 : MonoBehaviour {
	[System.NonSerialized]
	public static int enabled_flag;	//GT用
	
	public Transform sound_prefab1;
	public Transform sound_prefab2;
	public Transform sound_prefab3;
	public Transform sound_prefab_r;
	
	public virtual void Awake() {
		// The flag is static, so every Awake turns payouts back on.
		enabled_flag = 1;	//GT用
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if (enabled_flag == 1) {	//GT用
			if (other.gameObject.name == "Medal S Prefab(Clone)") {
				Score.score += 1;
				Text_Source.remain_s--;
				Text_Source.get_s++;
				Instantiate(sound_prefab1, transform.position, transform.rotation);
			} else if (other.gameObject.name == "Medal G Prefab(Clone)") {
				Score.score += 5;
				Text_Source.remain_g--;
				Text_Source.get_g++;
				Instantiate(sound_prefab2, transform.position, transform.rotation);
			} else if (other.gameObject.name == "Medal P Prefab(Clone)") {
				Score.score += 25;
				Text_Source.remain_p--;
				Text_Source.get_p++;
				Instantiate(sound_prefab3, transform.position, transform.rotation);
			} else if (other.gameObject.name == "Medal R Prefab(Clone)") {
				Score.score += 125;
				Text_Source.remain_r--;
				Text_Source.get_r++;
				Instantiate(sound_prefab_r, transform.position, transform.rotation);
			}
			
			//画面上からいなくなったメダルを削除
			Destroy(other.gameObject);
		}
		
	}
}
