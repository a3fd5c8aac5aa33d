/*
 * Shows the stored best medal count and offers a hidden key sequence that resets it. Save_Reset
 * writes default values both to the Text_Source statics and to the PlayerPrefs keys that Score
 * reads on continue. A stored value below 50, including the 0 that PlayerPrefs returns for a
 * missing key, triggers the reset in Awake.
 */
using UnityEngine;

[System.Serializable]
public class Max_Score : MonoBehaviour {
	public int count;
	public int flag;
	
	public virtual void Start() {
		// Start runs after Awake, so this colour overrides nothing set there.
		guiText.material.color = Color.black;
	}
	
	public virtual void Awake() {
		flag = 0;
		count = PlayerPrefs.GetInt("Max_Score");
		if (count < 50) {
			Save_Reset();
		}
		guiText.text = "最高枚数 " + count;
	}
	
	public virtual void Update() {
		// flag advances from 0 to 3 as each pair is entered in order: hold r and press e, hold e
		// and press s, hold s and press e, then hold e and press t. A wrong key leaves flag where
		// it is.
		if (flag == 0 && Input.GetButton("r") && Input.GetButtonDown("e")) flag = 1;		// 「 r 」+「 e 」
		if (flag == 1 && Input.GetButton("e") && Input.GetButtonDown("s")) flag = 2;		// 「 e 」+「 s 」
		if (flag == 2 && Input.GetButton("s") && Input.GetButtonDown("e")) flag = 3;		// 「 s 」+「 e 」
		if (flag == 3 && Input.GetButton("e") && Input.GetButtonDown("t")) {				// 「 e 」+「 t 」
			flag = 0;
			Save_Reset();		//初期値にリセット
			guiText.text = "最高枚数 " + count;
		}
	}
	
	public virtual void Save_Reset() {
		// 50 matches the score that Score.Awake gives a new game.
		count = 50;
		PlayerPrefs.SetInt("Max_Score", count);
		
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
		Text_Source.bgm_volume = 50;
		Text_Source.se_volume = 80;
		Text_Source.bgm_type = 1;
		Text_Source.wall_type = 1;
		// extreme_b 1 makes the pusher rate factor exactly 1.0.
		Text_Source.extreme_a = 1;
		Text_Source.extreme_b = 1;
		
		// Saving the defaults too means a later continue restores a fresh board instead of the old
		// checkpoint.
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
		PlayerPrefs.SetInt("bgm_volume", Text_Source.bgm_volume);
		PlayerPrefs.SetInt("se_volume", Text_Source.se_volume);
		PlayerPrefs.SetInt("bgm_type", Text_Source.bgm_type);
		PlayerPrefs.SetInt("wall_type", Text_Source.wall_type);
		PlayerPrefs.SetInt("extreme_a", Text_Source.extreme_a);
		PlayerPrefs.SetInt("extreme_b", Text_Source.extreme_b);
		
	}
}
