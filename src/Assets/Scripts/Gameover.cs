/*
 * Draws the game-over screen on every GUI pass. It shows a window titled "GAMEOVER" near the
 * screen centre, whose body is one text box drawn by DoMyWindow, and a button near the bottom
 * edge.
 */
using UnityEngine;

public class Gameover : MonoBehaviour
{
	//　※ GUIskinのインスペクタへの登録が必要。
	public GUISkin mainmenuSkin;

    // ---------------------------------------------------------------------

    void OnGUI()
    {
		GUI.skin = mainmenuSkin;

		GUILayout.BeginArea(new Rect(Screen.width / 2 - 80, Screen.height / 2 - 100, 200, 100));
		GUILayout.Window(0, new Rect(Screen.width / 2 - 120, Screen.height / 2 - 50, 200, 50), DoMyWindow, "GAMEOVER");
		GUILayout.EndArea();

		// GUI.Button returns true only on the pass where the click lands, so the load runs once
		// per click; it loads build index 0.
		if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height - 100, 100, 50), "Return to Title"))
		{
			Application.LoadLevel(0);
		}

    }

    /// <summary>
    /// ウィンドウが呼ばれるたびに実行される
    /// </summary>
    void DoMyWindow(int windowID)
    {
		GUILayout.Box("Sample Sound Works - Taro Example\nhttp://music.example/"); 
    }
}
