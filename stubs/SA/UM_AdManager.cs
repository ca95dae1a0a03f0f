// Stand-in for the store plugin's ad manager: the ad service is not rebuilt; starting it is
// written as a line.
using UnityEngine;

public static class UM_AdManager
{
    public static void Init()
    {
        Engine.Log("ads: init");
    }
}
