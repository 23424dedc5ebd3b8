/*
 * Holds five static flags, all false at start, that persist across scene loads; Start and Update
 * are empty.
 */
using UnityEngine;

public class VideoController : MonoBehaviour
{
	public static bool VideoOdgledan1 = false;
	public static bool Video2 = false;
    public static bool Video3 = false;
    public static bool Video4 = false;
    public static bool Video5 = false;

    void Start()
    {

    }

    void Update()
    {

    }
}
