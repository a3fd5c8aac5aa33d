/*
 * Holds game-wide counters and settings as statics that the other scripts read and write, and runs
 * a once-a-second clock. Update counts whole seconds into clock_num and formats them as hh:mm:ss
 * in clock. Every sixtieth second it also replaces the remain_ counts with the number of objects
 * carrying each medal tag, so counts kept by increments elsewhere are corrected once a minute.
 */
using UnityEngine;

public class Text_Source : MonoBehaviour 
{
    public float time_save;

    public static int remain_s;
    public static int remain_g;
    public static int remain_p;
    public static int remain_r;

    public static int get_s;
    public static int get_g;
    public static int get_p;
    public static int get_r;

    public static int bonus_s;
    public static int bonus_g;
    public static int bonus_p;
    public static int bonus_r;

    public static int throw_num;

    public static int clock_num;

    public static string target_clear_time;

    public static int bgm_volume;
    public static int se_volume;

    public static int bgm_type;
    public static int wall_type;

    public static int extreme_a;
    public static int extreme_b;

    public static int target_score;

    public static string clock;

    void Awake ()
    {
        clock="00:00:00";

        target_score=0;
        time_save=Time.time;
    }

	void Update () 
    {
        if(!(Time.time<time_save+1.0f))
        {
            // Stepping by exactly one second keeps the clock from drifting; after a long stall it
            // catches up one second per frame.
            time_save+=1.0f;
            clock_num++;

            // Example: clock_num 3725 gives 1 hour, 2 minutes and 5 seconds, and clock reads
            // 01:02:05.
            int hour=clock_num/3600;
            int min=(clock_num%3600)/60;
            int sec=clock_num%60;

            if( (clock_num%60)==0 )
            {
                GameObject[] array_s=GameObject.FindGameObjectsWithTag("Medal S");
                GameObject[] array_g=GameObject.FindGameObjectsWithTag("Medal G");
                GameObject[] array_p=GameObject.FindGameObjectsWithTag("Medal P");
                GameObject[] array_r=GameObject.FindGameObjectsWithTag("Medal R");

                remain_s=array_s.Length;
                remain_g=array_g.Length;
                remain_p=array_p.Length;
                remain_r=array_r.Length;
            }

            clock=string.Empty;

            if(hour<10)
                clock+="0";

            clock+=hour.ToString()+":";

            if(min<10)
                clock+="0";

            clock+=min.ToString()+":";

            if(sec<10)
                clock+="0";

            clock+=sec.ToString();
        }
	}
}
