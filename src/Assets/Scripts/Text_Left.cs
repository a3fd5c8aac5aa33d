/*
 * Rebuilds a GUIText panel from Text_Source counters, starting in black. Three labelled sections
 * list the s, g and p counts from the remain_, get_ and bonus_ fields.
 */
using UnityEngine;

public class Text_Left : MonoBehaviour 
{
    public float time_save;

	void Awake () 
    {
        guiText.material.color=Color.black;

        time_save=Time.time;
	}
	
	void Update () 
    {
        // Rebuilds the string at most ten times a second instead of every frame.
        if(!(Time.time<time_save+0.1f))
        {
            time_save=Time.time;

            guiText.text="残存数\n";

            guiText.text+="銀 "+Text_Source.remain_s;
            guiText.text+="\n金 "+Text_Source.remain_g;
            guiText.text+="\n白 "+Text_Source.remain_p;

            guiText.text+="\n\n獲得数\n";

            guiText.text+="銀 "+Text_Source.get_s;
            guiText.text+="\n金 "+Text_Source.get_g;
            guiText.text+="\n白 "+Text_Source.get_p;

            guiText.text+="\n\n賞与数";

            guiText.text+="\n銀 "+Text_Source.bonus_s;
            guiText.text+="\n金 "+Text_Source.bonus_g;
            guiText.text+="\n白 "+Text_Source.bonus_p;
        }
	}
}
