/*
 * Removes its GameObject about three seconds after Awake, checked every frame against the saved
 * start time.
 */
using UnityEngine;

public class Sound_Play_Destroy : MonoBehaviour
{
    public float time_save;

    void Awake()
    {
        time_save=Time.time;
    }

	void Update ()
    {
        if(Time.time>time_save+3.0f)
            Destroy (gameObject);
	}
}
