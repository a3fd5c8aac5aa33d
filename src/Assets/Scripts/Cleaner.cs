/*
 * Slides the rigidbody from a fixed start point along a fixed line at 5 units per second.
 */
using UnityEngine;

public class Cleaner : MonoBehaviour
{
	public float time_save;
	
	void Awake()
	{
		time_save = Time.time;
	}
	
	void Update()
	{
		// 時間(secondとみなす)、初期位置から移動前に移動量を算出
		float time_lap = (Time.time - time_save) * 5;
		Vector3 base1 = new Vector3(0,4.7f,-9.5f);
		// The direction has unit length, so after 2 seconds the offset is about (0, -6.43, 7.66).
		Vector3 base2 = new Vector3(0 , time_lap*-0.64278764f, time_lap*0.76604444f); 
		
		// 移動量に従い動かす。
		rigidbody.MovePosition(base1+base2);
	}
}
