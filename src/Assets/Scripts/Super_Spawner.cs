/*
 * Pays points for medals that fall into its trigger and turns those catches into a bonus released
 * as a stream of new medals. OnTriggerEnter recognises four medal clones by object name, adds
 * score, updates Text_Source counters, adds 10, 50, 250 or 1250 times bonus_rate to bonus, and
 * plays a sound. Higher medals also bank medal_p_potential and medal_r_potential. Update releases
 * bonus in rows of up to ten medals, upgrading each row's first medal while potential is banked.
 * The wait between bursts shrinks as the peak bonus grows, and FireworksBonus lets other code add
 * bonus directly.
 */
using UnityEngine;

public class Super_Spawner : MonoBehaviour
{
    public Rigidbody prefab1;
    public Rigidbody prefab2;
    public Rigidbody prefab3;
    public Rigidbody prefab4;
    public Transform sound_prefab1;
    public Transform sound_prefab2;
    public Transform sound_prefab3;
    public Transform sound_prefab4;
    public Transform sound_prefab5;

    /// <summary>
    /// Start of the current wait for the next burst; reset by every catch and moved forward by
    /// time_interval after each burst.
    /// </summary>
    public float time_save;
    public float time_interval;
    public int bonus;

    public int max_bonus;

    public int spawn_times;

    /// <summary>
    /// Statics reset in Awake and shared by every Super_Spawner; bonus_rate multiplies the bonus
    /// added per catch.
    /// </summary>
    public static int bonus_rate;
    /// <summary>
    /// OnTriggerEnter pays nothing unless this is 1.
    /// </summary>
    public static int enabled_flag;

    /// <summary>
    /// Banked upgrades: while medal_r_potential is above 0 a row's first medal becomes prefab4,
    /// otherwise while medal_p_potential is above 0 it becomes prefab3.
    /// </summary>
    public static int medal_p_potential;
    public static int medal_r_potential;

    void Awake()
    {
        time_save=Time.time;
        time_interval=0;
        bonus=0;

        bonus_rate=1;

        max_bonus=0;

        enabled_flag=1;

        medal_p_potential=0;
        medal_r_potential=0;	
    }

    void OnTriggerEnter(Collider other)
    {
        // The whole else-if chain sits under this if, so no medal is handled while enabled_flag is
        // not 1.
        if(enabled_flag==1)
            if(other.gameObject.name=="Medal S Prefab(Clone)")
            {
                Score.score++;
                Text_Source.remain_s--;
                Text_Source.get_s++;

                bonus+=10*bonus_rate;

                // Zeroing the interval from now makes the next Update's burst test pass at once.
                time_save=Time.time;
                time_interval=0;

                Instantiate(sound_prefab1,transform.position,transform.rotation);
                Destroy(other.gameObject);
            }
            else if(other.gameObject.name=="Medal G Prefab(Clone)")
            {
                Score.score+=5;
                Text_Source.remain_g--;
                Text_Source.get_g++;

                medal_p_potential++;

                bonus+=50*bonus_rate;

                time_save=Time.time;
                time_interval=0;

                Instantiate(sound_prefab2,transform.position,transform.rotation);
                Destroy(other.gameObject);
            }
            else if(other.gameObject.name=="Medal P Prefab(Clone)")
            {
                Score.score+=25;
                Text_Source.remain_p--;
                Text_Source.get_p++;

                medal_p_potential+=5;

                // An R upgrade is banked from a P medal only when the score after adding 25 is at
                // least 10000.
                if(Score.score>=10000)
                    medal_r_potential++;

                bonus+=250*bonus_rate;

                time_save=Time.time;
                time_interval=0;

                Instantiate(sound_prefab3,transform.position,transform.rotation);
                Destroy(other.gameObject);
            }
            else if(other.gameObject.name=="Medal R Prefab(Clone)")
            {
                Score.score+=125;
                Text_Source.remain_r--;
                Text_Source.get_r++;

                medal_p_potential+=25;
                medal_r_potential+=5;

                bonus+=1250*bonus_rate;

                time_save=Time.time;
                time_interval=0;

                Instantiate(sound_prefab5,transform.position,transform.rotation);
                Destroy(other.gameObject);
            }
    }

    void Update()
    {
        // max_bonus tracks the peak of the current bonus run and falls to 0 once bonus is spent,
        // which resets the spacing below.
        if(bonus>0)
        {
            if(bonus>max_bonus)
                max_bonus=bonus;
        }
        else
            max_bonus=0;

        if(bonus>0 && Time.time-time_save>=time_interval )
        {
            Instantiate(sound_prefab4,transform.position,transform.rotation);

            spawn_times=1;

            // Example: bonus 1200 gives 1 + 1200/500 = 3 passes of up to ten medals, so 30 medals
            // leave and bonus falls to 1170.
            if(bonus>=500)
                spawn_times+=Mathf.FloorToInt(bonus/500);

            for(int j=0;j<spawn_times;j++)
                for(int i=0;i<10 && bonus>0;i++)
                {
                    // Rows follow a sine sway of up to 1.25 on x; each later medal in a row starts
                    // 0.01 higher and 0.3 further back on z.
                    Vector3 position=new Vector3 (Mathf.Sin(Time.time * 2.37f) * 1.25f, 4.7f+(i*0.01f), 3f-(i*0.3f) );

                    Quaternion rotation=Quaternion.AngleAxis(Random.Range(-3f,3f),Vector3.forward)*Quaternion.AngleAxis(Random.Range(-3f,3f),Vector3.up)*Quaternion.AngleAxis(Random.Range(-3f, 3f), Vector3.right);

                    Rigidbody medal=null;				

                    // Only the first medal of each row can be upgraded; the other nine are always
                    // prefab1.
                    if(i==0)
                        if(medal_r_potential>0)
                        {
                            medal_r_potential--;
                            medal=(Rigidbody)Instantiate (prefab4, position, rotation);

                            Text_Source.remain_r++;
                            Text_Source.bonus_r++;
                        }
                        else if(medal_p_potential>0)
                        {
                            medal_p_potential--;
                            medal=(Rigidbody)Instantiate (prefab3, position, rotation);

                            Text_Source.remain_p++;
                            Text_Source.bonus_p++;
                        }
                        else
                        {
                            medal=(Rigidbody)Instantiate (prefab2, position, rotation);

                            Text_Source.remain_g++;
                            Text_Source.bonus_g++;
                        }
                    else 
                    {
                        medal=(Rigidbody)Instantiate (prefab1, position, rotation);

                        Text_Source.remain_s++;
                        Text_Source.bonus_s++;
                    }

                    // Medal i gets a z speed of -0.1*i*extreme_b^1.1, so the first medal of a row
                    // has none and later ones move faster.
                    medal.velocity=new Vector3 (Random.Range(-0.03f, 0.03f), 
                    Random.Range(-0.03f,0.03f),i*-0.1f*Mathf.Pow(Text_Source.extreme_b,1.1f) );

                    bonus--;
                }

            // Advancing from the previous mark instead of setting it to now keeps bursts on a
            // steady rhythm when frames run late.
            time_save+=time_interval;
        }

        if(max_bonus>0)
            time_interval=1/Mathf.Pow(max_bonus/10f,0.3f);
        else
            time_interval=0;
    }

    /// <summary>
    /// Adds 10 to bonus and zeroes the wait so a burst is due on the next check.
    /// </summary>
    public void FireworksBonus()
    {
        bonus+=10;
        time_save=Time.time;

        time_interval=0;
    }
}
