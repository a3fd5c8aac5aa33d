// Stand-in for the Detonator explosion asset: not the asset itself. The scripts colour the next explosion
// through the static colour before it starts; the explosion is drawing and is not rebuilt.
using UnityEngine;

public class Detonator : MonoBehaviour
{
    public static Color color = Color.white;
}
