/*
 * Holds its rigidbody still for 1.5 seconds and then raises it 3 units per second from its start.
 * It destroys the object 6.5 seconds after Awake, about 15 units up.
 */
using UnityEngine;

public class i : MonoBehaviour
{
    public float time_save;

    public Vector3 origin;

    void Awake()
    {
        time_save=Time.time;
        origin=rigidbody.position;
    }

    void Update()
    {
        Vector3 difference=new Vector3();

        if( !(Time.time<time_save+1.5f) )
        {
            difference=new Vector3(0f,(Time.time-time_save-1.5f)*3f,0f);
            rigidbody.MovePosition(origin+difference);
        }

        if( !(Time.time<time_save+6.5f) ) 
            Destroy(gameObject);
    }
}
