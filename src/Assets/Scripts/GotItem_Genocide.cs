/*
 * Runs the genocide effect. Start removes the back-wall objects and switches Remover2 and
 * Super_Spawner off through their static flags. Each frame, Update spins the body. When
 * Item_Remain.count reaches zero, it spawns two replacement prefabs, switches both flags back on
 * and destroys itself. The flags return to 1 only at that expiry, so destroying this object by any
 * other path leaves both spawners off.
 */
using UnityEngine;

public class GotItem_Genocide : MonoBehaviour
{
	public int ini_flag;
	public float time_save;
	public Vector3 origin;
	public Transform prefab_1;
	public Transform prefab_2;

	// ---------------------------------------------------------------------

    public void Awake()
	{
		origin = rigidbody.position;
	}

    // ---------------------------------------------------------------------

    public void Start()
	{
		// GameObject.Find returns one object by exact name, so each line removes at most one
		// object; both scene copies and "(Clone)" instances are targeted.
		Destroy(GameObject.Find("Back_Wall Prefab"));
		Destroy(GameObject.Find("Back_Wall_Top Prefab"));
		Destroy(GameObject.Find("Back_Wall Prefab(Clone)"));
		Destroy(GameObject.Find("Back_Wall_Top Prefab(Clone)"));
		Remover2.enabled_flag = 0;
		Super_Spawner.enabled_flag = 0;
	}

    // ---------------------------------------------------------------------

    public void Update ()
	{
		// Latches the time of the first Update so that the spin angle starts at zero when the
		// object first runs, not at scene start.
		if (ini_flag == 0) {
			time_save = Time.time;
			ini_flag = 1;
		}

		// The x-axis angle grows at -270° per elapsed second, so 2 s in gives -540°, which is one
		// and a half turns.
		Quaternion tmp_q = Quaternion.AngleAxis(0, Vector3.forward) *
						   Quaternion.AngleAxis(180, Vector3.up) * 
						   Quaternion.AngleAxis((Time.time - time_save) * -270, Vector3.right);
		rigidbody.MoveRotation(tmp_q);
		
		if (Item_Remain.count <= 0) {
			Spawner.emerge_delay = Random.Range(3f, 5f);

			// The replacements go to fixed world positions, (0,9,6) and (0,21,6); the second is
			// tilted 45° about x.
			Vector3 tmp_v = new Vector3(0, 9, 6);
			tmp_q = Quaternion.AngleAxis(0, Vector3.right) * 
					Quaternion.AngleAxis(180, Vector3.up) * 
					Quaternion.AngleAxis(0, Vector3.forward);
			Instantiate(prefab_1, tmp_v, tmp_q);

			tmp_v = new Vector3(0, 21, 6);
			tmp_q = Quaternion.AngleAxis(45, Vector3.right) * 
					Quaternion.AngleAxis(0, Vector3.up) * 
					Quaternion.AngleAxis(0, Vector3.forward);
			Instantiate(prefab_2, tmp_v, tmp_q);
			
			Remover2.enabled_flag = 1;
			Super_Spawner.enabled_flag = 1;
			Destroy(gameObject);
		}
	}
}
