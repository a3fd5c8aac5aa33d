/*
 * Moves this body with the same sine formula as Pusher, reading Pusher.speed_rate and the
 * extreme_b rate, so it speeds up with Pusher and starts in phase with it.
 */
using UnityEngine;

[System.Serializable]
public class Pusher_Side : MonoBehaviour {
	public Vector3 origin;		//原点位置
	
	public virtual void Awake() {
		origin = rigidbody.position;
	}
	
	public virtual void Update() {
		float rate = 1.0f + (Text_Source.extreme_b - 1) * 0.1f;
		if (rate < 1.0f) {
			rate = 1.0f;
		}
		var offset = new Vector3(0, 0, Mathf.Sin(Time.time * 1.6f * Pusher.speed_rate * rate) * -0.9f);		//Vector3の新規生成
		rigidbody.MovePosition(origin + offset);		//posからoriginに相対座標変更
	}
}
