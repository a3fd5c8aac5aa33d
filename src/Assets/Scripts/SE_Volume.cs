/*
 * Scales the AudioSource volume by the saved SE setting; e.g. base 0.8 with se_volume 50 gives
 * 0.4.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class SE_Volume : MonoBehaviour {

	public float vol_first;
	
	public virtual void Awake() {
		vol_first = audio.volume;
		audio.volume = Text_Source.se_volume * 0.01f * vol_first;
	}
}
