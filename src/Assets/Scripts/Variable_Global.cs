/*
 * Keeps its GameObject across scene loads and stores in a static whether play began from Start (0)
 * or Continue (1), as set through Switching.
 */
using UnityEngine;

public class Variable_Global : MonoBehaviour 
{
    public static int start_or_continue;

    void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);		

        start_or_continue=0;
    }

    public void Switching(int flag)
    {
        start_or_continue=flag;
    }
}
