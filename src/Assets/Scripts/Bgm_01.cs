/*
 * Removes this object once Text_Source.bgm_type is no longer 1.
 */
using UnityEngine;

public class Bgm_01 : MonoBehaviour
{
	void Update()
	{
		if(Text_Source.bgm_type != 1) Destroy(gameObject);
	}
}
