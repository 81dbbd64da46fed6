/*
 * Sends this object back up to y 20 whenever its world y reaches -24 or below, so it can scroll
 * past again.
 */
using System;
using UnityEngine;

[Serializable]
public class obstac1 : UnityEngine.MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        if (!(transform.position.y > -24))
        {
            Vector3 posicao = transform.position;
            posicao.y = 20;
            transform.position = posicao;
        }
    }
}
