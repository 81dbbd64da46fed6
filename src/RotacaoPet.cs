/*
 * While Click.lado is true, writes 90 straight into the y component of this object's rotation
 * quaternion every frame. When lado is false it leaves the rotation alone.
 */
using System;
using UnityEngine;

[Serializable]
public class RotacaoPet : UnityEngine.MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        if (Click.lado == true)
        {
            Quaternion rotacao = transform.rotation;
            rotacao.y = 90;
            transform.rotation = rotacao;
        }
    }
}
