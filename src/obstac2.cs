/*
 * Puts this object back at y 25 once its world y reaches -40 or below, so it scrolls down again.
 */
using System;
using UnityEngine;

[Serializable]
public class obstac2 : UnityEngine.MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        if (!(transform.position.y > -40))
        {
            Vector3 posicao = transform.position;
            posicao.y = 25;
            transform.position = posicao;
        }
    }
}
