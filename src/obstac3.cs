/*
 * Adds a component whose Start and Update are empty, so it has no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class obstac3 : UnityEngine.MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
    }
}
