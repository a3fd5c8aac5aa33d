/*
 * Holds the medal count in the static score. On Awake it sets all Text_Source counters either for
 * a fresh board or from the saved checkpoint. Update redraws the count when it changes. Whenever
 * score passes the stored best, Update saves the best and the full board state; continuing
 * therefore restores the state at the best score, not at the last one.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour {
	[System.NonSerialized]
	public static int score;		//枚数
	public int score_save;
	
	public int max_score;
	
	public virtual void Awake() {
		// On continue, score usually differs from 50, so the first Update redraws it with the
		// right colour.
		score_save = 50;
		// PlayerPrefs gives 0 if the key was never set.
		max_score = PlayerPrefs.GetInt("Max_Score");
		
		if (Variable_Global.start_or_continue == 0) {	//新台スタート
			// Fresh board: 50 medals, with every count and total cleared.
			score = 50;
			Text_Source.remain_s = 49;
			Text_Source.remain_g = 1;
			Text_Source.remain_p = 0;
			Text_Source.remain_r = 0;
			Text_Source.get_s = 0;
			Text_Source.get_g = 0;
			Text_Source.get_p = 0;
			Text_Source.get_r = 0;
			Text_Source.bonus_s = 0;
			Text_Source.bonus_g = 0;
			Text_Source.bonus_p = 0;
			Text_Source.bonus_r = 0;
			Text_Source.throw_num = 0;
			Text_Source.clock_num = 0;
			Fireworks.progress = 0;
		} else {	//コンティニュー
			// Continue restarts from the best score together with the board saved at that moment.
			score = max_score;	//前回のコンティニューポイントから
			Text_Source.remain_s = PlayerPrefs.GetInt("m_rs");	//前回のコンティニューポイントから
			Text_Source.remain_g = PlayerPrefs.GetInt("m_rg");
			Text_Source.remain_p = PlayerPrefs.GetInt("m_rp");
			Text_Source.remain_r = PlayerPrefs.GetInt("m_rr");
			Text_Source.get_s = PlayerPrefs.GetInt("m_gs");
			Text_Source.get_g = PlayerPrefs.GetInt("m_gg");
			Text_Source.get_p = PlayerPrefs.GetInt("m_gp");
			Text_Source.get_r = PlayerPrefs.GetInt("m_gr");
			Text_Source.bonus_s = PlayerPrefs.GetInt("m_bs");
			Text_Source.bonus_g = PlayerPrefs.GetInt("m_bg");
			Text_Source.bonus_p = PlayerPrefs.GetInt("m_bp");
			Text_Source.bonus_r = PlayerPrefs.GetInt("m_br");
			Text_Source.throw_num = PlayerPrefs.GetInt("m_throw_num");
			Text_Source.clock_num = PlayerPrefs.GetInt("m_clock_num");
			Fireworks.progress = PlayerPrefs.GetInt("m_progress");
		}
		guiText.material.color = Color.black;
		guiText.text = score.ToString();
	}
	
	public virtual void Update() {
		if (score != score_save) {	//残り枚数に変化があったら
			score_save = score ;	//残り枚数を更新
			guiText.text = score.ToString();	//残り枚数を反映
			if (score > 0) {
				//表記色
				if(Text_Source.wall_type == 1 || Text_Source.wall_type == 8) {
					// Wall types 1 and 8 use black; zero or less shows red.
					guiText.material.color = Color.black;
				} else {
					guiText.material.color = Color.white;
				}
			} else {
				guiText.material.color = Color.red;
			}
			// The checkpoint is written only on a new best; lower scores are never saved.
			if (score > max_score) {
				max_score = score;		//最大枚数を更新
				PlayerPrefs.SetInt("Max_Score", max_score);
				
				PlayerPrefs.SetInt("m_rs", Text_Source.remain_s);
				PlayerPrefs.SetInt("m_rg", Text_Source.remain_g);
				PlayerPrefs.SetInt("m_rp", Text_Source.remain_p);
				PlayerPrefs.SetInt("m_rr", Text_Source.remain_r);
				
				PlayerPrefs.SetInt("m_gs", Text_Source.get_s);
				PlayerPrefs.SetInt("m_gg", Text_Source.get_g);
				PlayerPrefs.SetInt("m_gp", Text_Source.get_p);
				PlayerPrefs.SetInt("m_gr", Text_Source.get_r);
				
				PlayerPrefs.SetInt("m_bs", Text_Source.bonus_s);
				PlayerPrefs.SetInt("m_bg", Text_Source.bonus_g);
				PlayerPrefs.SetInt("m_bp", Text_Source.bonus_p);
				PlayerPrefs.SetInt("m_br", Text_Source.bonus_r);
				
				PlayerPrefs.SetInt("m_throw_num", Text_Source.throw_num);
				PlayerPrefs.SetInt("m_clock_num", Text_Source.clock_num);
				
				PlayerPrefs.SetInt("m_progress", Fireworks.progress);
			}
		}
	}
}
