/*
 * Draws two vertical sliders for extreme_a and extreme_b and stores the picks in Text_Source
 * statics and PlayerPrefs. The sliders reach further as the stored Max_Score grows. Start reads
 * the saved values, raises them to at least 1 and derives type_max. OnGUI clamps both values to
 * type_max, shows the sliders only when type_max exceeds 1, and saves a value when it differs from
 * the one read at the start of the call. Spawner uses extreme_a for medals per shot and extreme_b
 * for speed, and Super_Spawner also uses extreme_b.
 */
using UnityEngine;

public class Slider_Special_2 : MonoBehaviour
{
    public GUISkin skin;
    public GUIStyle style;
    public GUIStyleState styleState;

    public int type_max;
    public int max_score;

    public int pre_wall_type;

    void Awake()
    {
        pre_wall_type=-1;
    }

	void Start ()
    {
        Text_Source.extreme_a=PlayerPrefs.GetInt("extreme_a");
        Text_Source.extreme_b=PlayerPrefs.GetInt("extreme_b");

        if(Text_Source.extreme_a<1)
            Text_Source.extreme_a=1;

        if(Text_Source.extreme_b<1)
            Text_Source.extreme_b=1;

        style=new GUIStyle();
        style.normal=styleState;

        max_score=PlayerPrefs.GetInt("Max_Score");

        // Capping the score here bounds type_max at 101.
        if( max_score>1000000 )
            max_score=1000000;

        // One step per 10000 points: Max_Score 25000 gives 25000/10000+1 = 3, and a missing score
        // (0) gives 1.
        type_max=(max_score/10000)+1;

        if( type_max<1 )
            type_max=1;
	}

    void OnGUI()
    {
        int w=Screen.width;
        int h=Screen.height;

        // Snapshots taken before clamping, so a value cut down to type_max is also written back to
        // PlayerPrefs.
        int extreme_a=Text_Source.extreme_a;
        int extreme_b=Text_Source.extreme_b;

        GUI.skin=skin;

        if( type_max<1 )
            type_max=1;

        if( Text_Source.extreme_a>type_max )
            Text_Source.extreme_a=type_max;

        if( Text_Source.extreme_b>type_max )
            Text_Source.extreme_b=type_max;

        if( type_max>1 ) 
        {
            Text_Source.extreme_a=(int)GUI.VerticalSlider( new Rect(50,h-260,20,120), Text_Source.extreme_a, 1, type_max );

            if(Text_Source.extreme_a>100)
                Text_Source.extreme_a=200;

            GUI.Label( new Rect(20, h-280, 100, 20), "Extreme A "+Text_Source.extreme_a, style );

            Text_Source.extreme_b=(int)GUI.VerticalSlider( new Rect(w-70,h-260,20,120), Text_Source.extreme_b, 1, type_max );

            if(Text_Source.extreme_b>100)
                Text_Source.extreme_b=200;

            GUI.Label( new Rect(w-90, h-280, 100, 20), "Extreme B "+Text_Source.extreme_b, style );

        }

        if(extreme_a!=Text_Source.extreme_a)
            PlayerPrefs.SetInt("extreme_a",Text_Source.extreme_a);

        if(extreme_b!=Text_Source.extreme_b)
            PlayerPrefs.SetInt("extreme_b",Text_Source.extreme_b);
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
