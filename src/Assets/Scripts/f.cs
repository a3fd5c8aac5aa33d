/*
 * Destroys anything that enters its trigger, with no counting or scoring.
 */
using UnityEngine;

[System.Serializable]
public class f : MonoBehaviour {

	public virtual void OnTriggerEnter(Collider other) {
		//画面上からいなくなったメダルを削除
		Destroy(other.gameObject);
	}
}
