/*
 * Holds the 480 by 800 reference layout that the OnGUI scripts divide the screen size by to build
 * their scale matrix.
 */
using System;
using UnityEngine;

[Serializable]
public class ScalarGui2 : UnityEngine.MonoBehaviour
{
    public static float standardResolutionX = 480;

    public static float standardResolutionY = 800;

    public void Start()
    {
    }

    public void Update()
    {
    }
}
