/*
 * Removes this object once Text_Source.bgm_type is no longer 8.
 */
using UnityEngine;

public class Bgm_08 : MonoBehaviour
{
	void Update()
	{
		if(Text_Source.bgm_type != 8) Destroy(gameObject);
	}
}
