/*
 * Decides when and which item appears. Once the static emerge_remain is zero or less, Update arms
 * a random 0.5–5 s delay. When the delay ends, it picks an item type, a speed and a side, and
 * spawns the matching prefab at the field edge. The static speed, direction and emerge_time are
 * read by spawned items such as Item_Get_Speedup to compute their positions.
 */
using UnityEngine;

[System.Serializable]
public class Item_Main : MonoBehaviour {

	public Transform prefab0;		//通常メダル
	public Transform prefab1;		//ワープ
	public Transform prefab2;		//即払い出し
	public Transform prefab3;		//ボール連射
	public Transform prefab4;		//ルーレット当選
	public Transform prefab5;		//メダル払いだし
	public Transform prefab6;		//TIME CLOCK
	public Transform prefab7;		//通常メダル+1
	public Transform prefab8;		//メダル払いだし+1
	public Transform prefab9;		//all +2
	public Transform prefab10;		//連鎖 +2&TIME CLOCK
	
	[System.NonSerialized]
	public static int emerge_remain;		//次に現れるアイテムまでの残り
	public float interval;
	public float time_save;
	
	public int item_type;		//出現するアイテムの種類 0 - 6
	
	public int max_score;
	
	[System.NonSerialized]
	public static float speed;
	[System.NonSerialized]
	public static int direction;
	[System.NonSerialized]
	public static float emerge_time;
	
	[System.NonSerialized]
	public static float emerge_delay;		//GT版
	
	
	public virtual void Awake() {
		// The integer Random.Range excludes its upper bound, so this gives 25 to 34; a new start
		// halves it to 12 to 17.
		emerge_remain = Random.Range(25, 35);		//random_range
		if (Variable_Global.start_or_continue == 0) {		//start or continue
			emerge_remain /= 2;		//スタート時
		}
		interval = -1;
		time_save = Time.time;
		item_type = 0;
		speed = 3.0f;
		max_score = 50;
	}
	
	public virtual void Update() {
		int remain;
		int rand;
		
		//maxscore
		if (Score.score > max_score) {	
			// Session peak, starting at 50, used below to weigh the odds for type 5.
			max_score = Score.score;
		}
		
		// interval < 0 means no spawn is pending, so the delay is armed only once per countdown.
		if(emerge_remain <= 0 && interval < 0) {
			interval = Random.Range(0.5f, 5.0f);	//random_range
			time_save = Time.time;
		}
		if(interval > 0 && Time.time - time_save > interval) {
			emerge_remain = Random.Range(25, 35);	//random_range
			interval = -1;
			
			// Picks 0 to 6; a repeat of the last type moves to the next one (6 after 6 becomes 0),
			// so two items in a row never share a type.
			int rand2 = Random.Range(0, 7);	//random_range
			if (item_type == rand2) {	//前回と同じアイテムが出てきたら
				item_type = (rand2 + 1) % 7;	//つぎのアイテムにしておく
			} else {
				item_type = rand2;
			}
			if (item_type == 0) {
				// Plain medal items shorten the wait for the next item by half.
				emerge_remain = emerge_remain / 2;	//メダル出現が多い時は次のデータが早く来る
			}
			
			speed = Random.Range(3.0f, 8.0f);	//random_range
			// Gives 0 or 1; 0 is mapped to -1, so direction is always ±1.
			direction = Random.Range(0, 2);		//random_range
			if (direction == 0) {
				direction = -1;
			}
			Vector3 start_pos = new Vector3(5 * direction, 3.5f, 2.2f);
			
			//特殊な確率(GT版のみ)
			int rand3 = Random.Range(0, 50);
			int rand4 = Random.Range(0, 100);
			// At 100000 or more there is a 1 in 100 chance of prefab10; failing that, at 10000 or
			// more, a 1 in 50 chance of prefab9; otherwise item_type decides.
			if (Score.score >= 100000 && rand4 == 1) {
				Instantiate(prefab10, start_pos, transform.rotation);
			} else if (Score.score >= 10000 && rand3 == 1) {
				Instantiate(prefab9, start_pos, transform.rotation);
			} else if(item_type == 0) {
				remain = Text_Source.remain_s + Text_Source.remain_g + Text_Source.remain_p;	//アイテムが出てきた時点でのメダルの残り
				// prefab7 needs rand ≥ 100, so it can only appear when more than 100 medals
				// remain; e.g. remain 200 gives 1/2 × 1/3 = 1/6.
				rand = Random.Range(0, remain);		//random_range
				rand2 = Random.Range(0, 3);		//プラススターの出現率を 1/3 に調整
				if (rand >= 100 && rand2 == 0) {
					Instantiate(prefab7, start_pos, transform.rotation);	//通常メダル+1
				} else {
					Instantiate(prefab0, start_pos, transform.rotation);	//通常メダル
				}
			} else if(item_type == 1) {
				Instantiate(prefab1, start_pos, transform.rotation);
			} else if(item_type == 2) {
				Instantiate(prefab2, start_pos, transform.rotation);
			} else if(item_type == 3) {
				Instantiate(prefab3, start_pos, transform.rotation);
			} else if(item_type == 4) {
				Instantiate(prefab4, start_pos, transform.rotation);
			} else if(item_type == 5) {
				remain = Text_Source.remain_s + Text_Source.remain_g + Text_Source.remain_p;	//アイテムが出てきた時点でのメダルの残り
				// rand ≥ 0 is likelier the further the score is below the peak; e.g. peak 500,
				// score 300, remain 80 gives values -200..119, so 120/320, then × 1/3, and only
				// while 100 or fewer medals remain.
				rand = Random.Range(-200, max_score - Score.score - remain);		//random_range
				rand2 = Random.Range(0, 3);		//プラススターの出現率を 1/3 に調整
				if (remain <= 100 && rand >= 0 && rand2 == 0) {
					Instantiate(prefab8, start_pos, transform.rotation);	//メダル払出し+1
				} else {
					Instantiate(prefab5, start_pos, transform.rotation);	//メダル払出し
				}
			} else if(item_type == 6) {
				Instantiate(prefab6, start_pos, transform.rotation);
			}
			
			// Items compute their x from the time elapsed since this moment.
			emerge_time = Time.time;	//出現した時刻を保存
		}
	}
}
