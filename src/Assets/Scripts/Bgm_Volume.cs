/*
 * Each frame sets the audio volume to Text_Source.bgm_volume divided by 100, so 50 gives 0.5.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Bgm_Volume : MonoBehaviour
{
	void Update()
	{
		audio.volume = Text_Source.bgm_volume*0.01f;
	}
}
