/*
 * Removes this object once Text_Source.bgm_type is no longer 7.
 */
using UnityEngine;

public class Bgm_07 : MonoBehaviour
{
	void Update()
	{
		if(Text_Source.bgm_type != 7) Destroy(gameObject);
	}
}
