/*
 * Draws two vertical sliders that pick a BGM type and a wall skin, keeping the choices in
 * Text_Source statics and PlayerPrefs. How many types can be picked depends on the stored
 * Max_Score. Start loads both saved choices, raises anything below 1 to 1, and maps Max_Score to
 * type_max in steps from 1 up to 8. OnGUI clamps both choices to type_max every frame, shows the
 * sliders only when more than one type is unlocked, and saves a value when it changes. Update
 * recolours the label style whenever wall_type changes.
 */
using UnityEngine;

public class Slider_Special : MonoBehaviour
{
    public GUISkin skin;
    public GUIStyle style;
    public GUIStyleState styleState;

    public int type_max;
    public int max_score;

    /// <summary>
    /// Last wall_type the label colour was set for; -1 from Awake makes the first Update always set
    /// it.
    /// </summary>
    public int pre_wall_type;

    void Awake()
    {
        pre_wall_type=-1;
    }

	void Start ()
    {
        Text_Source.bgm_type=PlayerPrefs.GetInt("bgm_type");
        Text_Source.wall_type=PlayerPrefs.GetInt("wall_type");

        if(Text_Source.bgm_type<1)
            Text_Source.bgm_type=1;

        if(Text_Source.wall_type<1)
            Text_Source.wall_type=1;

        style=new GUIStyle();
        style.normal=styleState;

        max_score=PlayerPrefs.GetInt("Max_Score");

        // Example: Max_Score 5000 fails the <1000 and <3000 tests and stops at <10000, so type_max
        // is 3 and both sliders run from 1 to 3.
        if( max_score<1000 )
            type_max=1;
        else if( max_score<3000 )
            type_max=2;
        else if( max_score<10000 )
            type_max=3;
        else if( max_score<30000 )
            type_max=4;
        else if( max_score<100000 )
            type_max=5;
        else if( max_score<300000 )
            type_max=6;
        else if( max_score<1000000 )
            type_max=7;
        else
            type_max=8;
	}

    void OnGUI()
    {
        int w=Screen.width;
        int h=Screen.height;

        // Captured before the clamps below, so a value lowered to type_max also differs at the end
        // and gets saved.
        int pre_bgm_type=Text_Source.bgm_type;

        GUI.skin=skin;

        if( type_max<1 )
            type_max=1;

        if( Text_Source.bgm_type>type_max )
            Text_Source.bgm_type=type_max;

        if( Text_Source.wall_type>type_max )
            Text_Source.wall_type=type_max;

        if( type_max>1 ) 
        {
            // The slider returns a float and the cast truncates it, so type_max is only reached at
            // the very end of the slider.
            Text_Source.bgm_type=(int)GUI.VerticalSlider( new Rect(80,h-200,20,80), Text_Source.bgm_type, 1, type_max );

            GUI.Label( new Rect(50, h-115, 100, 20), "Bgm Type "+Text_Source.bgm_type, style );

            Text_Source.wall_type=(int)GUI.VerticalSlider( new Rect(w-100,h-200,20,80), Text_Source.wall_type, 1, type_max );

            GUI.Label( new Rect(w-130, h-115, 100, 20), "Wall Skin "+Text_Source.wall_type, style );
        }

        if(pre_bgm_type!=Text_Source.bgm_type)
            PlayerPrefs.SetInt("bgm_type",Text_Source.bgm_type);

        if(pre_wall_type!=Text_Source.wall_type)
            PlayerPrefs.SetInt("wall_type",Text_Source.wall_type);
    }

    void Update ()
    {
        if(pre_wall_type!=Text_Source.wall_type)
        {
            pre_wall_type=Text_Source.wall_type;

            // Types 1 and 8 get black text and every other type gets white.
            if(pre_wall_type==1 || pre_wall_type==8)
                style.normal.textColor=Color.black;
            else
                style.normal.textColor=Color.white;
        }

        pre_wall_type=Text_Source.wall_type;
	}
}
