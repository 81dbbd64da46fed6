/*
 * Counts down from 4 seconds and holds the shared go flag false until less than 1 second remains.
 * Every gated script therefore starts about 3 seconds after the scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class comecar : UnityEngine.MonoBehaviour
{
    public float tempo;

    public static bool go;

    public void Start()
    {
        tempo = 4f;
    }

    public void Update()
    {
        if (!(tempo < 0))
        {
            tempo -= Time.deltaTime;
        }
        if (!(tempo < 1))
        {
            go = false;
        }
        else
        {
            go = true;
        }
    }
}
