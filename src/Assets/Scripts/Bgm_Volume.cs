using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Bgm_Volume : MonoBehaviour
{
	void Update()
	{
		float a;
		a = Text_Source.bgm_volume*0.01f;
		audio.volume = a;
	}
}
