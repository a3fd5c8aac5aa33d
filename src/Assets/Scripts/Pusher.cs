/*
 * Swings the pusher along z around its starting position and swaps its material when other scripts
 * request it through static flags. For example, Item_Get_Speedup sets texture_type 2 and
 * speed_rate 3.5.
 */
using UnityEngine;

[System.Serializable]
public class Pusher : MonoBehaviour {
	
	public Material mat1;
	public Material mat2;
	
	public Vector3 origin;		//原点位置
	
	[System.NonSerialized]
	public static int texture_type;
	[System.NonSerialized]
	public static float speed_rate;
	
	public virtual void Awake() {
		texture_type = 0;
		speed_rate = 1.0f;
		origin = rigidbody.position;
	}
	
	public virtual void Update() {
		// extreme_b 1 gives 1.0 and 3 gives 1.2; values below 1 are clamped to 1.0.
		float rate = 1.0f + (Text_Source.extreme_b - 1) * 0.1f;
		if (rate < 1.0f) {
			rate = 1.0f;
		}
		
		// Amplitude 0.9; speed_rate 3.5 makes the swing 3.5 times as fast.
		var offset = new Vector3(0, 0, Mathf.Sin(Time.time * 1.6f * speed_rate * rate) * -0.9f);		//Vector3の新規生成
		rigidbody.MovePosition(origin + offset);		//posからoriginに相対座標変更
		if (texture_type == 1) {
			renderer.material = mat1;
			// Resetting the flag makes each request swap the material once.
			texture_type = 0;
		} else if (texture_type == 2) {
			renderer.material = mat2;
			texture_type = 0;
		}
	}
}
