/*
 * Turns its GUIText black for wall types 1 and 8 and white otherwise, recolouring only when
 * Text_Source.wall_type changes.
 */
using UnityEngine;

public class Text_Black : MonoBehaviour 
{
    public int pre_wall_type;

	void Awake () 
    {
        pre_wall_type=-1;
	}
	
	void Update () 
    {
        if(pre_wall_type!=Text_Source.wall_type)
        {
            pre_wall_type=Text_Source.wall_type;
            
            if(pre_wall_type==1 || pre_wall_type==8)
                guiText.material.color=Color.black;
            else
                guiText.material.color=Color.white;
        }
	}
}
