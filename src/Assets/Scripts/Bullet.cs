/*
 * On any collision, spawns the prefab effect at the ball, sets the shared Detonator color, and
 * destroys the ball.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
	public Transform prefab;
	
	void OnCollisionEnter(Collision col)
	{
		// All three angles are zero, so this is the identity rotation.
		Quaternion rotation = Quaternion.AngleAxis(0, Vector3.forward)*Quaternion.AngleAxis(
		    0, Vector3.up)*Quaternion.AngleAxis(0, Vector3.right);
		
		Instantiate(prefab, transform.position, rotation);
		
		Detonator.color.a = 0.4f;
		Detonator.color.r = 1.0f;
		Detonator.color.g = 0.4f;
		Detonator.color.b = 0;
		
		// 玉オブジェクト破壊
		Destroy(gameObject);
	}
}
