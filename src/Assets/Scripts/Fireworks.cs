/*
 * Raises a static progress counter each time Score.score reaches the next multiple of 100. At
 * milestone multiples of progress_interval it queues a burst of fireworks and records
 * Text_Source.target_clear_time. Queued fireworks launch one per time_interval at random spots,
 * and each launch calls ssp.FireworksBonus(). Every frame it publishes the score of the next
 * milestone as Text_Source.target_score.
 */
using UnityEngine;

public class Fireworks : MonoBehaviour
{
	public Transform prefab_1;
	public Transform prefab_2;
	public Transform prefab_3;
	public Transform prefab_4;
	public Transform prefab_5;
	public Transform prefab_6;
	public Super_Spawner ssp;
	public static int progress;
	
	// 進捗率変化の間隔変数
	public int progress_interval;
	public int remain;
	public float time_save;
	public int score_interval;
	// 進捗率の花火の時間制御変数
	public float time_interval;
	
	void Awake()
	{
		progress_interval = 1;	// progress_intervalを回目ごとに通常の進捗に戻す
		remain = 0;
		time_save = Time.time;
		score_interval = 100;	// 進捗率のscore間隔
		time_interval = 1;
	}
	
	void Update()
	{
		// とにかく、現状の表示スコアを計算する
		int current_score;
		int amount;
		// progress is static, so it carries over between instances and is never reset here. The
		// milestone spacing widens from 1 up to 100 as progress*100 grows.
		current_score = progress*score_interval;
		
		// progress_intervalを速くしていく　k:目安
		if(current_score < 1000) progress_interval = 1;
		else if(current_score < 10000) progress_interval = 5;
		else if(current_score < 50000) progress_interval = 10;
		else if(current_score < 100000) progress_interval = 20;
		else if(current_score < 500000) progress_interval = 50;
		else progress_interval = 100;
		
		// 進捗率はスコア100の倍数以上で1上がる　上がった分優先的に花火。
		if(Score.score >= (progress+1)*score_interval)
		{
			// Only one step is taken per frame, so a large score jump is caught up over several
			// frames.
			progress = progress + 1;
			// 第一progress_interval進行度ぴったりでのみ花火をあげ、設置カキコ。後は無し。
			if(progress % progress_interval == 0)
			{
				Text_Source.target_clear_time = Text_Source.clock;
				// 1~10は1~10をremain増加
				if(progress <= 10) amount = progress;
				else amount = Mathf.CeilToInt(Mathf.Pow(progress-10, 0.5f)+10);
				remain = remain+amount;
				// This equals 2/sqrt(amount). For example, 4 fireworks give 1 second and 20 give
				// about 0.45 seconds. Fireworks still queued from earlier also take the new gap.
				time_interval = Mathf.Sqrt(amount*4)/amount;		// 早くする
				// Backdating by one interval makes the first firework of the burst launch at once.
				time_save = Time.time - time_interval;
			}
		}
		
		// 残りの花火を間隔ごとに打ち上げる。
		if(remain > 0 && Time.time >= time_save + time_interval)
		{
			remain = remain - 1;
			// Stepping from the old time_save rather than Time.time keeps the cadence even when
			// frames land late.
			time_save = time_save + time_interval;
			// 花火表示原点
			Vector3 vec = new Vector3(  Random.Range(-5.0f, 5.0f), Random.Range(2.5f, 4.0f), Random.Range(1.0f, 2.5f));
			Quaternion quat = Quaternion.AngleAxis(0,Vector3.right)*Quaternion.AngleAxis(0,Vector3.up)*Quaternion.AngleAxis(0,Vector3.forward);
			
			int firework_type;
			firework_type = Random.Range(0, 6);
			if(firework_type == 0) Instantiate(prefab_1, vec, quat);
			if(firework_type == 1) Instantiate(prefab_2, vec, quat);
			if(firework_type == 2) Instantiate(prefab_3, vec, quat);
			if(firework_type == 3) Instantiate(prefab_4, vec, quat);
			if(firework_type == 4) Instantiate(prefab_5, vec, quat);
			if(firework_type == 5) Instantiate(prefab_6, vec, quat);
			ssp.FireworksBonus();
		}
		
		// This is the next multiple of progress_interval above progress, times 100. For example,
		// progress 23 with an interval of 5 gives (23-3+5)*100 = 2500, and exactly 25 gives 3000.
		Text_Source.target_score =
			(progress - progress%progress_interval + progress_interval) * score_interval;
	}
}
