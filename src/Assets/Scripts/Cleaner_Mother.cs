/*
 * Spawns the prefab at a fixed pose on a timer that speeds up as the summed remain counts grow. It
 * also spawns one on the c button, limited to once per 2 seconds.
 */
using UnityEngine;

public class Cleaner_Mother : MonoBehaviour
{
	public Transform prefab;
	public float time_save;
	public float time_save_2;
	public float interval;
	
	void Awake()
	{
		time_save = Time.time;
		time_save_2 = Time.time;
		interval = 0;
	}
	
	void Update()
	{
		// インターバル是正(remain)
		int remain;
		Vector3 vec;
		Quaternion quat;
		
		remain = Text_Source.remain_s + Text_Source.remain_g + Text_Source.remain_p;
		
		
		// From 250 upward, the interval shrinks by 1 second per 20 extra, with a floor of 2. For
		// example, 350 gives 7 seconds and 450 or more gives 2.
		if(remain >= 250)
		{
			interval = 12.0f - (remain-250)/20.0f;
			if(interval>=2.0f){}else interval = 2.0f;
		}
		else
		{
			// Resetting time_save while below the threshold means the first automatic spawn comes
			// one full interval after crossing 250.
			interval = 0;
			time_save =Time.time;
		}
		
		if(!(interval <= 0) && Time.time >= time_save+interval)
		{
			time_save = Time.time;
			vec = new Vector3(0,4.7f,-9.5f);
			quat = Quaternion.AngleAxis(40,Vector3.right)*Quaternion.AngleAxis(180,Vector3.up)*Quaternion.AngleAxis(0,Vector3.forward);
			Instantiate(prefab, vec, quat);
		}
		
		// 手動リセット
		if(Input.GetButtonDown("c") && Time.time >= time_save_2+2.0f)
		{
			// This uses its own timer, so manual spawns do not delay the automatic ones.
			time_save_2 = Time.time;
			vec = new Vector3(0,4.7f,-9.5f);
			quat = Quaternion.AngleAxis(40,Vector3.right)*Quaternion.AngleAxis(180,Vector3.up)*Quaternion.AngleAxis(0,Vector3.forward);
			Instantiate(prefab, vec, quat);
		}
	}
}
