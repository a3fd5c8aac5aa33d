/*
 * Spawns the music prefab for Text_Source.bgm_type whenever that value changes. The Bgm_01 to
 * Bgm_08 scripts destroy their own object once the type moves on, so switching from 3 to 5 spawns
 * prefab5 while the prefab3 instance removes itself.
 */
using UnityEngine;

public class Bgm_Mother : MonoBehaviour
{
	public Transform   prefab1;
	public Transform   prefab2;
	public Transform   prefab3;
	public Transform   prefab4;
	public Transform   prefab5;
	public Transform   prefab6;
	public Transform   prefab7;
	public Transform   prefab8;
	public int         pre_bgm_type;
	
	void Awake()
	{
		// -1 matches no type, so the track for the starting bgm_type is spawned on the first
		// frame. A type outside 1 to 8 spawns nothing.
		pre_bgm_type = -1;
	}
	
	void Update()
	{
		if(Text_Source.bgm_type != pre_bgm_type)
		{
			pre_bgm_type = Text_Source.bgm_type;
			if(pre_bgm_type == 1) Instantiate(prefab1 , transform.position, transform.rotation);
			else if(pre_bgm_type == 2) Instantiate(prefab2 , transform.position, transform.rotation);
			else if(pre_bgm_type == 3) Instantiate(prefab3 , transform.position, transform.rotation);
			else if(pre_bgm_type == 4) Instantiate(prefab4 , transform.position, transform.rotation);
			else if(pre_bgm_type == 5) Instantiate(prefab5 , transform.position, transform.rotation);
			else if(pre_bgm_type == 6) Instantiate(prefab6 , transform.position, transform.rotation);
			else if(pre_bgm_type == 7) Instantiate(prefab7 , transform.position, transform.rotation);
			else if(pre_bgm_type == 8) Instantiate(prefab8 , transform.position, transform.rotation);
		}
	}
}
