using UnityEngine;

public class Escape : MonoBehaviour
{
	void Update()
	{
		// Pressing the "Esc" button reloads scene_start from any frame.
		if(Input.GetButtonDown("Esc")) Application.LoadLevel("scene_start");
	}
}
