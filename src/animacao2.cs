/*
 * Plays B_idle before the round starts and A_jump_idle once comecar.go is true, calling Play again
 * every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class animacao2 : UnityEngine.MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        if (!comecar.go)
        {
            animation.Play("B_idle");
        }
        else
        {
            animation.Play("A_jump_idle");
        }
    }
}
