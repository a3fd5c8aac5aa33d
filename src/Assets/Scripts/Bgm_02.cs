/*
 * Removes this object once Text_Source.bgm_type is no longer 2.
 */
using UnityEngine;

public class Bgm_02 : MonoBehaviour
{
	void Update()
	{
		if(Text_Source.bgm_type != 2) Destroy(gameObject);
	}
}
