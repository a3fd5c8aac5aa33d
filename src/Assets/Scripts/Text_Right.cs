/*
 * Every 0.1 seconds rewrites a black GUIText panel under its own label lines. It shows
 * Text_Source.throw_num, the formatted clock, target_clear_time and target_score.
 */
using UnityEngine;

public class Text_Right : MonoBehaviour 
{
    public float time_save;

	void Awake () 
    {
        guiText.material.color=Color.black;

        time_save=Time.time;
	}
	
	void Update ()
    {
        if(!(Time.time<time_save+0.1f))
        {
            time_save=Time.time;

            guiText.text="投入数\n"+Text_Source.throw_num;

            guiText.text+="\n\n経過時間";

            guiText.text+="\n"+Text_Source.clock;

            guiText.text+="\n\n目標達成時間";
            guiText.text+="\n"+Text_Source.target_clear_time;

            guiText.text+="\n\n次目標";
            guiText.text+="\n"+Text_Source.target_score;
        }
	}
}
