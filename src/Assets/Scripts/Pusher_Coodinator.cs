/*
 * Slides the body side to side along x around its start position, up to 5 units each way, one full
 * cycle every 2π seconds.
 */
using UnityEngine;

[System.Serializable]
public class Pusher_Coodinator : MonoBehaviour {
	public Vector3 origin;		//原点位置
	
	public virtual void Awake() {
		origin = rigidbody.position;
	}
	
	public virtual void Update() {
		var offset = new Vector3(Mathf.Sin(Time.time) * 5, 0, 0);		//Vector3の新規生成
		rigidbody.MovePosition(origin + offset);		//posからoriginに相対座標変更
	}
}
