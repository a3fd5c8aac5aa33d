/*
 * Removes this object once Text_Source.bgm_type is no longer 4.
 */
using UnityEngine;

public class Bgm_04 : MonoBehaviour
{
	void Update()
	{
		if(Text_Source.bgm_type != 4) Destroy(gameObject);
	}
}
