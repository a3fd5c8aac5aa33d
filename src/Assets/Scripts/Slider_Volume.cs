/*
 * Draws two horizontal sliders, 0 to 100, for BGM and sound-effect volume, holding them in
 * Text_Source statics. Each value is saved to PlayerPrefs on the frame it changes. Start loads the
 * saved volumes, where a missing key yields 0, and Update switches the label colour when
 * Text_Source.wall_type changes.
 */
using UnityEngine;

public class Slider_Volume : MonoBehaviour
{
    public GUISkin skin;
    public GUIStyle style;
    public GUIStyleState styleState;

    public int pre_wall_type;

    void Awake()
    {
        pre_wall_type=-1;
    }

    void Start ()
    {
        Text_Source.bgm_volume=PlayerPrefs.GetInt("bgm_volume");
        Text_Source.se_volume=PlayerPrefs.GetInt("se_volume");

        style=new GUIStyle();
        style.normal=styleState;
    }

    void OnGUI()
    {
        int w=Screen.width;
        int h=Screen.height;

        // Taken before the sliders run, so the comparisons at the end detect a drag made during
        // this OnGUI call.
        int pre_bgm_volume=Text_Source.bgm_volume;
        int pre_se_volume=Text_Source.se_volume;

        GUI.skin=skin;

        // The cast truncates the float, so the stored volume is a whole number from 0 to 100.
        Text_Source.bgm_volume=(int)GUI.HorizontalSlider( new Rect(40,h-60,100,20), Text_Source.bgm_volume, 0f, 100f );

        GUI.Label( new Rect(40, h-80, 120, 20), "BGM Volume "+Text_Source.bgm_volume, style );

        Text_Source.se_volume=(int)GUI.HorizontalSlider( new Rect(w-140,h-60,100,20), Text_Source.se_volume, 0f, 100f );

        GUI.Label( new Rect(w-140, h-80, 120, 20), "SE Volume "+Text_Source.se_volume, style );

        if(pre_bgm_volume!=Text_Source.bgm_volume)
            PlayerPrefs.SetInt("bgm_volume",Text_Source.bgm_volume);

        if(pre_se_volume!=Text_Source.se_volume)
            PlayerPrefs.SetInt("se_volume",Text_Source.se_volume);
    }

    void Update ()
    {
        if(pre_wall_type!=Text_Source.wall_type)
        {
            pre_wall_type=Text_Source.wall_type;

            if(pre_wall_type==1 || pre_wall_type==8)
                style.normal.textColor=Color.black;
            else
                style.normal.textColor=Color.white;
        }
    }
}
