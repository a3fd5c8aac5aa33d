/*
 * Toggles a pair of wall objects with W held plus L pressed, and charges the score while they
 * exist. The static flag records whether the walls are out.
 */
using UnityEngine;

public class CheatWall : MonoBehaviour
{
	public GameObject object1;
	public GameObject object2;
	public int        score_minus_flag;
	public static int flag;
	
	void Awake()
	{
		flag = 0;
		score_minus_flag = 0;
	}
	
	void Update()
	{
		// 出現、コピー警告
		if(Input.GetButton("w") && Input.GetButtonDown("l"))
		{
			if(flag == 0)
			{
				Vector3 offset;
				offset = new Vector3(-2.5f, 1.5f, 0);
				transform.rotation = Quaternion.AngleAxis(
					0, Vector3.right)*Quaternion.AngleAxis(
					90, Vector3.up)*Quaternion.AngleAxis(
					90, Vector3.forward);
				// Both walls load the same resource. They sit 2.5 units left and right of this
				// object and 1.5 units up, and this object's own rotation is overwritten first.
				object1 = (GameObject)Instantiate(Resources.Load("Cheat Wall Prefab"
					, typeof(GameObject)), transform.position+offset, transform.rotation);
				offset = new Vector3(2.5f, 1.5f, 0);
				transform.rotation = Quaternion.AngleAxis(
					0, Vector3.right)*Quaternion.AngleAxis(
					90, Vector3.up)*Quaternion.AngleAxis(
					90, Vector3.forward);
				object2 = (GameObject)Instantiate(Resources.Load("Cheat Wall Prefab"
					, typeof(GameObject)), transform.position+offset, transform.rotation);
				// Removing the walls gives no points back.
				flag = 1;
				// 本物でコピーすると少しスコアひく
				Score.score -= 100;
			}
			else
			{
				Destroy(object1);
				Destroy(object2);
				flag = 0;
			}
		}
		
		//スコアマイナス処理
		if(flag == 1){
			// sin(Time.time*10) changes sign about every 0.314 seconds. score_minus_flag remembers
			// the last sign, so the penalty is charged once per sign change rather than every
			// frame.
			if(Mathf.Sin(Time.time*10) < 0)
			{
				if(score_minus_flag == 0)
				{
					// The 1% cut applies only to a positive score, and the 10 is always taken. For
					// example, 500 becomes 495 and then 485.
					if(Score.score > 0) Score.score = (int)(Score.score * 0.99f);
					Score.score -= 10;
					score_minus_flag = 1;
				}
			}
			else
			{
				if(score_minus_flag == 1)
				{
					if(Score.score > 0) Score.score = (int)(Score.score * 0.99f);
					Score.score -= 10;
					score_minus_flag = 0;
				}
			}
		}
	}
}
