/*
 * Drives the main camera from keys. The Full0 to Full9 buttons jump to fixed preset poses. Arrow
 * keys either move or rotate the camera, chosen by flag_pr, and up/down act on the y or z axis,
 * chosen by flag_yz. Holding s slows this to a third. The manual moves run on a throttled tick and
 * are then clamped to a box. Fire2 with g held launches a ball toward the mouse and costs score.
 */
using UnityEngine;

public class Class_Camera : MonoBehaviour
{
	public GameObject main_camera;
	public Rigidbody prefab;
	public int flag_yz;
	public int flag_pr;
	public float flag_slow;
	public float time_save;
	
	void Awake()
	{
		flag_yz = 0;
		flag_pr = 0;
		flag_slow = 1.0f;
		// Starts from the same pose as the Full1 preset.
		main_camera.transform.position = new Vector3(0,3.5f,-7.5f);
		main_camera.transform.rotation = Quaternion.AngleAxis(
			0, Vector3.forward)*Quaternion.AngleAxis(
			0, Vector3.up)*Quaternion.AngleAxis(
			20, Vector3.right);
		
		time_save = Time.time;
	}
	
	void Update()
	{
		// アングルのワンタッチ切り替え
		if(Input.GetButtonDown("Full1"))
		{
			// 標準アングル
			main_camera.transform.position = new Vector3(0,3.5f,-7.5f);
			main_camera.transform.rotation = Quaternion.AngleAxis(
				0, Vector3.forward)*Quaternion.AngleAxis(
				0, Vector3.up)*Quaternion.AngleAxis(
				20, Vector3.right);
		}
		else if(Input.GetButtonDown("Full2"))
		{
			// 正面アングル 
			main_camera.transform.position = new Vector3(0,2f,-6);
			main_camera.transform.rotation = Quaternion.AngleAxis(
				0, Vector3.forward)*Quaternion.AngleAxis(
				0, Vector3.up)*Quaternion.AngleAxis(
				0, Vector3.right);
		}
		else if(Input.GetButtonDown("Full3"))
		{
			// バックアングル(やや神視点)
			main_camera.transform.position = new Vector3(0,8.5f,-8);
			main_camera.transform.rotation = Quaternion.AngleAxis(
				0, Vector3.forward)*Quaternion.AngleAxis(
				0, Vector3.up)*Quaternion.AngleAxis(
				45, Vector3.right);
		}
		else if(Input.GetButtonDown("Full4"))
		{
			// バックアングル(ほぼ真上)
			main_camera.transform.position = new Vector3(0,11,0);
			main_camera.transform.rotation = Quaternion.AngleAxis(
				0, Vector3.forward)*Quaternion.AngleAxis(
				0, Vector3.up)*Quaternion.AngleAxis(
				90, Vector3.right);
		}
		else if(Input.GetButtonDown("Full5"))
		{
			// バックアングル(後ろから)
			main_camera.transform.position = new Vector3(0,2.5f,3);
			main_camera.transform.rotation = Quaternion.AngleAxis(
				0, Vector3.forward)*Quaternion.AngleAxis(
				180, Vector3.up)*Quaternion.AngleAxis(
				0, Vector3.right);
		}
		else if(Input.GetButtonDown("Full6"))
		{
			// 右横アングル
			main_camera.transform.position = new Vector3(-2.8f,0,-3);
			main_camera.transform.rotation = Quaternion.AngleAxis(
				0, Vector3.forward)*Quaternion.AngleAxis(
				90, Vector3.up)*Quaternion.AngleAxis(
				0, Vector3.right);
		}
		else if(Input.GetButtonDown("Full7"))
		{
			// 左横アングル
			main_camera.transform.position = new Vector3(-14,5,-3);
			main_camera.transform.rotation = Quaternion.AngleAxis(
				0, Vector3.forward)*Quaternion.AngleAxis(
				90, Vector3.up)*Quaternion.AngleAxis(
				0, Vector3.right);
		}
		else if(Input.GetButtonDown("Full8"))
		{
			// 左後ろ斜めアングル
			main_camera.transform.position = new Vector3(8,6);
			// new Vector3(8,6) leaves z at 0. The lines below then set y to 10 and z to -4, so the
			// final position is (8, 10, -4).
			main_camera.transform.rotation = Quaternion.AngleAxis(
				0, Vector3.forward)*Quaternion.AngleAxis(
				290, Vector3.up)*Quaternion.AngleAxis(
				50, Vector3.right);
			// 位置はy,z折り曲げで位置微調整後クリア
			Vector3 pos = main_camera.transform.position;
			pos.y = 10;
			pos.z = -4;
			main_camera.transform.position = pos;
		}
		else if(Input.GetButtonDown("Full9"))
		{
			// 左後ろ斜めアングル(神視点全体図)
			main_camera.transform.position = new Vector3(-30,18,-25);
			main_camera.transform.rotation = Quaternion.AngleAxis(
				0, Vector3.forward)*Quaternion.AngleAxis(
				75, Vector3.up)*Quaternion.AngleAxis(
				20, Vector3.right);
		}
		else if(Input.GetButtonDown("Full0"))
		{
			// 後ろアングル(神視点全体図)
			main_camera.transform.position = new Vector3(0,15,-41.5f);
			main_camera.transform.rotation = Quaternion.AngleAxis(
				0, Vector3.forward)*Quaternion.AngleAxis(
				0, Vector3.up)*Quaternion.AngleAxis(
				0, Vector3.right);
		}
		
		// 手動カメラアングルの切り替え
		if(Input.GetButtonDown("y")) flag_yz = 0;
		if(Input.GetButtonDown("z")) flag_yz = 1;
		if(Input.GetButtonDown("p")) flag_pr = 0;
		if(Input.GetButtonDown("r")) flag_pr = 1;
		
		// 手動カメラアングルのスロー操作
		if(Input.GetButton("s")) flag_slow = 0.33333334f;
		else flag_slow = 1;
		
		// Manual moves run at most once per 0.01666 seconds, so their speed does not grow with
		// frame rate above about 60 fps. At lower frame rates it is one step per frame.
		if(Time.time < time_save+0.01666f)
		{
			
		}
		else
		{
			time_save = Time.time;
			Vector3 pos;
			// 手動アングル1箇所
			if(Input.GetButton("right")) if(flag_pr == 0){
				pos = main_camera.transform.position;
				pos.x = pos.x+0.2f*flag_slow;
				main_camera.transform.position = pos;
			}else{
				main_camera.transform.Rotate(0, 1*flag_slow, 0);
			}
			if(Input.GetButton("left")) if(flag_pr == 0){
				pos = main_camera.transform.position;
				pos.x = pos.x-0.2f*flag_slow;
				main_camera.transform.position = pos;
			}else{
				main_camera.transform.Rotate(0, -1*flag_slow, 0);
			}
			// Two nested elses: the first pairs with flag_yz and chooses z movement, the second
			// pairs with flag_pr and chooses rotation. In rotate mode, flag_yz picks pitch (x) or
			// roll (z).
			if(Input.GetButton("up")) if(flag_pr == 0) if(flag_yz == 0){
				pos = main_camera.transform.position;
				pos.y = pos.y+0.2f*flag_slow;
				main_camera.transform.position = pos;
			}else{
				pos = main_camera.transform.position;
				pos.z = pos.z+0.2f*flag_slow;
				main_camera.transform.position = pos;
			}else{
				if(flag_yz == 0)main_camera.transform.Rotate(-1*flag_slow, 0, 0);
				else main_camera.transform.Rotate(0, 0, 1*flag_slow);
			}
			if(Input.GetButton("down")) if(flag_pr == 0) if(flag_yz == 0){
				pos = main_camera.transform.position;
				pos.y = pos.y-0.2f*flag_slow;
				main_camera.transform.position = pos;
			}else{
				pos = main_camera.transform.position;
				pos.z = pos.z-0.2f*flag_slow;
				main_camera.transform.position = pos;
			}else{
				if(flag_yz == 0)main_camera.transform.Rotate(1*flag_slow, 0, 0);
				else main_camera.transform.Rotate(0, 0, -1*flag_slow);
			}
			
			// 下限確認
			pos = main_camera.transform.position;
			// Position is clamped to -50..50 on x and z, and to -4..50 on y. The clamp runs only
			// on ticks, so preset jumps in between are clamped on the next tick, for example
			// Full0's z of -41.5 stays as is.
			if(pos.x >= -50){}
			else                        pos.x = -50;
			if(pos.y >= -4 ){}
			else                        pos.y = -4;
			if(pos.z >= -50){}
			else                        pos.z = -50;
			
			// 上限確認
			if(pos.x <= 50){}
			else                        pos.x = 50;
			if(pos.y <= 50){}
			else                        pos.y = 50;
			if(pos.z <= 50){}
			else                        pos.z = 50;
			main_camera.transform.position = pos;
		}
		
		// 外部からの玉発射
		if(Input.GetButtonDown("Fire2") && Input.GetButton("g"))
		{
			// A z equal to the near clip distance turns the mouse pixel into a world point on the
			// near plane. Subtracting the camera position gives the aim direction.
			Vector3 mousePosition = Input.mousePosition;
			mousePosition.z = main_camera.camera.nearClipPlane;
			Vector3 worldPosition = main_camera.camera.ScreenToWorldPoint(mousePosition);
			Vector3 direction = (worldPosition-main_camera.transform.position).normalized;
			// The ball starts at the camera but takes this object's rotation, not the camera's.
			Rigidbody instance = Instantiate(prefab, main_camera.transform.position, transform.rotation)
				as Rigidbody;
			// Speed is 30 units per second along the normalized direction.
			instance.velocity = direction*30;
			// 外部から入れると少しスコアひく
			if(Score.score > 0) Score.score = (int)(Score.score * 0.99f);
			// Together with the 1% cut, a score of 1000 becomes 990 and then 890. A score at or
			// below zero only loses 100.
			Score.score -= 100;
		}
	}
}
