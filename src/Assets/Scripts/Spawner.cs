/*
 * Sways a launcher side to side and throws medal rigidbodies when Fire1 is pressed, charging one
 * point of Score.score per medal. Each shot launches Text_Source.extreme_a medals while points
 * last or inf_flag is on, with downward speed scaled by extreme_b. Each shot also adds to
 * Text_Source counters and lowers Item_Main.emerge_remain or Item_Remain.count, then plays the
 * attached audio. Holding Shift with Fire1 repeats shots at most once every 0.1 seconds.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public Rigidbody prefab;
    public Vector3 origin;
    public int inf_flag;

    public float time_save;
    public float time_save_ed;

    /// <summary>
    /// Static countdown shared by every Spawner; Update subtracts the frame time from it, and while
    /// it is above 0 shots leave Item_Main.emerge_remain alone.
    /// </summary>
    public static float emerge_delay;

    public int index;

    void Awake()
    {
        inf_flag=0;
        origin=rigidbody.position;

        time_save=Time.time;

        emerge_delay=0;
        time_save_ed=Time.time;
    }

    void Update () 
    {
        float time=Time.time;

        // Sine sway of up to 1.5 units on x around the starting position, repeating about every
        // 2.65 seconds (2π/2.37).
        Vector3 offset=new Vector3 (Mathf.Sin (time * 2.37f) * 1.5f, 0f, 0f ); 
        rigidbody.MovePosition (origin + offset);	

        // Holding i and pressing f flips inf_flag between 0 and 1; while it is 1, medals can be
        // thrown with no score left.
        if(Input.GetButton("i") && Input.GetButtonDown("f") )
            inf_flag=(inf_flag+1)%2;

        emerge_delay-=Time.time-time_save_ed;

        time_save_ed=Time.time;

        if( Text_Source.extreme_a<1 )
            Text_Source.extreme_a=1;

        if( Text_Source.extreme_b<1 )
            Text_Source.extreme_b=1;

        if( Score.score>0 || inf_flag==1 )
        {
            if( Input.GetButtonDown("Fire1") || 
                ( Input.GetButton("Shift") && Input.GetButton("Fire1") && !(Time.time<time_save+0.1f) ) )
            {
                // The score test runs on every pass, so a multi-medal shot stops early when points
                // run out unless inf_flag is 1.
                for( index=0; index<Text_Source.extreme_a && ( Score.score>0 || inf_flag==1 ); index++ )
                {
                    time_save=Time.time;
                    Text_Source.throw_num++;

                    // Each medal starts 0.001 further back on z than the previous one, so medals
                    // from the same shot never share a start point.
                    Vector3 difference=new Vector3 (0f, -3.05f, index*-0.001f);

                    Quaternion rotation=Quaternion.AngleAxis(Random.Range(-5f,5f),Vector3.forward)*Quaternion.AngleAxis(Random.Range(-5f,5f),Vector3.up)*Quaternion.AngleAxis(Random.Range(-5f, 5f), Vector3.right);

                    Rigidbody medal=(Rigidbody)Instantiate (prefab, transform.position+difference, rotation);

                    Vector3 velocity=medal.velocity;

                    velocity.x=Mathf.Sin((time+0.5f)*2.37f);
                    // Example: extreme_b 1 gives a y speed between -1.25 and -0.75, while
                    // extreme_b 4 multiplies that range by 4^1.1, about 4.6.
                    velocity.y=Random.Range(-1.25f,-0.75f)*Mathf.Pow(Text_Source.extreme_b,1.1f);
                    medal.velocity=velocity;

                    Text_Source.remain_s++;
                    Score.score--;

                    // With CheatWall.flag or inf_flag set, each medal also costs 1% of a positive
                    // score plus 10 more points, so the score can go negative.
                    if( CheatWall.flag==1 || inf_flag==1 )
                    {
                        if( Score.score>0 )
                            Score.score=(int)(Score.score*0.99f);

                        Score.score-=10;
                    }
                }

                if( !(Item_Remain.count>0) && !(emerge_delay>0) )
                {
                    Item_Main.emerge_remain-=Text_Source.extreme_a;
                }

                if( Item_Remain.count>0 )
                {
                    // Example: extreme_a 4 scales the reduction by 4^0.4, about 1.74; the count is
                    // then floored at 0.
                    Item_Remain.count-=Item_Remain.fire_speed*Mathf.Pow(Text_Source.extreme_a,0.4f);

                    if( Item_Remain.count<0 )
                        Item_Remain.count=0;
                }

                this.audio.Play();
            }
        }
    }
}
