/*
 * Swaps this object's renderer material to match the global Text_Source.wall_type, and only when
 * that value changes.
 */
using UnityEngine;

public class Back_Wall : MonoBehaviour
{
	public int pre_wall_type;
	public Material mat1;
	public Material mat2;
	public Material mat3;
	public Material mat4;
	public Material mat5;
	public Material mat6;
	public Material mat7;
	public Material mat8;
	
	void Awake()
	{
		// -1 never matches a wall type, so the first Update always applies a material. A wall_type
		// outside 1 to 8 is recorded but keeps the current material.
		pre_wall_type = -1;
	}
	
	void Update()
	{
		if(pre_wall_type != Text_Source.wall_type)
		{
			pre_wall_type = Text_Source.wall_type;
			if(pre_wall_type == 1) renderer.material = mat1;
			if(pre_wall_type == 2) renderer.material = mat2;
			if(pre_wall_type == 3) renderer.material = mat3;
			if(pre_wall_type == 4) renderer.material = mat4;
			if(pre_wall_type == 5) renderer.material = mat5;
			if(pre_wall_type == 6) renderer.material = mat6;
			if(pre_wall_type == 7) renderer.material = mat7;
			if(pre_wall_type == 8) renderer.material = mat8;
		}
	}
}
