/*
 * Removes this object once Text_Source.bgm_type is no longer 5.
 */
using UnityEngine;

public class Bgm_05 : MonoBehaviour
{
	void Update()
	{
		if(Text_Source.bgm_type != 5) Destroy(gameObject);
	}
}
