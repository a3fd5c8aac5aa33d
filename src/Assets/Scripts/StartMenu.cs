/*
 * Shows Start and Continue buttons that record the choice in Variable_Global through Switching (0
 * for Start, 1 for Continue) and then load scene_play.
 */
using UnityEngine;

public class StartMenu : MonoBehaviour 
{
    public GUISkin skin;

    public Variable_Global vg_obj;

    public int max_score;

    void Awake()
    {
        max_score=PlayerPrefs.GetInt("Max_Score");
    }

    void OnGUI()
    {
        GUI.skin=skin;

        if ( GUI.Button( new Rect( Screen.width/2-100, Screen.height-80, 100, 40 ),"Start") )
        {
            vg_obj.Switching(0);

            Application.LoadLevel("scene_play");
        }

        if ( GUI.Button( new Rect( Screen.width/2, Screen.height-80, 100, 40 ), "Continue") )
        {
            // Read again at click time, so Continue uses the latest saved best; below 51 points
            // the click does nothing.
            max_score=PlayerPrefs.GetInt("Max_Score");

            if( max_score>50 )
            {
                vg_obj.Switching(1);

                Application.LoadLevel("scene_play");
            }
        }
    }
}
