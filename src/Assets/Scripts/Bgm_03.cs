/*
 * Removes this object once Text_Source.bgm_type is no longer 3.
 */
using UnityEngine;

public class Bgm_03 : MonoBehaviour
{
	void Update()
	{
		if(Text_Source.bgm_type != 3) Destroy(gameObject);
	}
}
