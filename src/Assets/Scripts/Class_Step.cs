/*
 * Drops medals from random points above the field at a timed rate, or every frame while Shift is
 * held. The rate and the optional downward start speed scale with Text_Source.extreme_a and
 * extreme_b.
 */
using UnityEngine;

public class Class_Step : MonoBehaviour
{
	public Rigidbody prefab1;
	public Rigidbody prefab2;
	public Rigidbody prefab3;
	public float time_save;
	public int medal_type;
	public float interval;	// 流せる間隔
	
	void Awake()
	{
		time_save = Time.time;
		medal_type = 0;
		interval = 0.1f;
	}
	
	void Update()
	{
		// 玉間隔の制御
		// ★extreme_aに依存。
		if(Text_Source.extreme_a > 1) interval = 0.1f/Mathf.Sqrt(Text_Source.extreme_a);
		else interval = 0.1f;
		
		// Above 1, extreme_a shortens the gap by its square root. For example, extreme_a 4 gives
		// 0.05 seconds.
		if(Time.time > time_save+interval || Input.GetButton("Shift"))
		{
			time_save = Time.time;
			Vector3 position = new Vector3(Random.Range(-3.9f,3.9f),Random.Range(12.0f, 15.0f),Random.Range(1f,10.0f));
			Quaternion rotation = Quaternion.AngleAxis(Random.Range(0f, 360f), Vector3.forward)*Quaternion.AngleAxis(Random.Range(0f, 360f), Vector3.up)*Quaternion.AngleAxis(Random.Range(0f, 360f), Vector3.right);
			
			// メダル複製用
			medal_type = Random.Range(0, 7);
			// The integer Range(0, 7) yields 0 to 6. Values 0–3 pick prefab1 (4 in 7), 4–5 pick
			// prefab2 (2 in 7), and 6 picks prefab3 (1 in 7).
			Rigidbody instance = null;
			if(medal_type<4)       instance = Instantiate(prefab1, position, rotation) as Rigidbody;
			else if(medal_type<6)  instance = Instantiate(prefab2, position, rotation) as Rigidbody;
			else                   instance = Instantiate(prefab3, position, rotation) as Rigidbody;
			
			// ★通常時は上下方向の初速もたせない。エクストリーム(b)時は一部もたせる。
			if(Text_Source.extreme_b > 1)
			{
				// エクストリーム(b)は初速持たせる
				Vector3 velocity = instance.velocity;
				// Downward speed is uniform from 0 up to extreme_b^1.25. For example, extreme_b 2
				// gives up to about 2.38.
				velocity.y = -1*Random.Range(0f,Mathf.Pow(Text_Source.extreme_b,1.25f));
				instance.velocity = velocity;
				// 1から10なら、エクストラ0から9くらいの落下速度値(べき乗で大きくしていく)。
			}
		}
	}
}
