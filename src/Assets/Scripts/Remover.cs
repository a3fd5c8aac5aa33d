/*
 * Trigger that destroys anything entering it; a medal, identified by its clone name, also lowers
 * its type's remaining count without adding any score.
 */
using UnityEngine;

[System.Serializable]
public class Remover : MonoBehaviour {
	public virtual void OnTriggerEnter(Collider other) {
		// Names must match the instantiated clone names exactly; other objects are destroyed
		// without changing any count.
		if (other.gameObject.name == "Medal S Prefab(Clone)") {
			Text_Source.remain_s--;
		} else if (other.gameObject.name == "Medal G Prefab(Clone)") {
			Text_Source.remain_g--;
		} else if (other.gameObject.name == "Medal P Prefab(Clone)") {
			Text_Source.remain_p--;
		} else if (other.gameObject.name == "Medal R Prefab(Clone)") {
			Text_Source.remain_r--;
		}
		
		//画面上からいなくなったメダルを削除
		Destroy(other.gameObject);
	}
}
