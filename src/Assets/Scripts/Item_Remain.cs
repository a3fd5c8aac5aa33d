/*
 * Runs the shared effect timer. count is set elsewhere, e.g. to 25 by Item_Get_Speedup, and drops
 * by one every time_speed seconds. The GUI text shows the ceiling of count and changes colour. A
 * sound plays when the count reaches zero, unless mute_flag is set.
 */
using UnityEngine;

[System.Serializable]
public class Item_Remain : MonoBehaviour {
	
	[System.NonSerialized]
	public static float count;		//残り秒数
	[System.NonSerialized]
	public static float time_speed;	//残り秒数を1減らす間隔(0の時は減少しない)
	[System.NonSerialized]
	public static int fire_speed;	//ガン連射挙動(初期値 - 連射速度の列挙)
	[System.NonSerialized]
	public static int mute_flag;
	public float time_save;		//最後にCountを1減らした時刻
	public int count_save;		//前回のフレームで表示した秒数
	public int count_temp;
	
	public Transform sound_prefab;
	
	public virtual void Awake() {
		count = 0;	//残り秒数
		count_save = 0;
		count_temp = 0;
		time_speed = 0;	//残り秒数を1減らす間隔
		fire_speed = 1;	//ガン連射挙動(初期値 - 連射速度の列挙)
		mute_flag = 0;
		time_save = Time.time;
		guiText.material.color = Color.red;
		guiText.text = count_temp.ToString();
	}
	
	public virtual void Update() {
		if (count > 0) {
			// Catches up on several steps after a long frame; e.g. time_speed 1, time_save 10 and
			// Time.time 12.3 give two decrements and leave time_save at 12. A time_speed of 0
			// stops the countdown.
			while (time_speed > 0 && Time.time >= time_save + time_speed && count > 0) {
				count--;
				time_save += time_speed;	//残り秒数を1減らしたあとtimeSaveをtime_speedだけ進めて再びループできるかを確認
			}
		} else {
			// Keeps the base time current while idle, so a newly set count does not lose steps for
			// the idle time.
			time_save = Time.time;
		}
		
		// Ceil makes a fractional count such as 0.5 show as 1.
		count_temp = (int)Mathf.Ceil(count);
		if (count_temp != count_save ) {	//残り時間が変わっていたら
			// The sound fires only on the step from positive to zero, and clearing mute_flag
			// afterwards limits muting to one expiry.
			if (count_save > 0 && count_temp == 0) {
				if (mute_flag == 0) {
					//BGMの終端に行くとタイム音が鳴らないバグが発生するので、分岐に入れないように設定
					Instantiate(sound_prefab, transform.position, transform.rotation);
				}
				mute_flag = 0;
			}
			
			count_save = count_temp;	//前回表示した残り時間を更新
			guiText.text = count_temp.ToString();
			if (count_temp > 0) {
				// Wall types 1 and 8 get black text; the others get white.
				if(Text_Source.wall_type == 1 || Text_Source.wall_type == 8) {
					guiText.material.color = Color.black;
				} else {
					guiText.material.color = Color.white;
				}
			} else {
				guiText.material.color = Color.red;
			}
		}
	}
}
