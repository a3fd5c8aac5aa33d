/*
 * Removes this object once Text_Source.bgm_type is no longer 6.
 */
using UnityEngine;

public class Bgm_06 : MonoBehaviour
{
	void Update()
	{
		if(Text_Source.bgm_type != 6) Destroy(gameObject);
	}
}
