/*
 * While Click.lado is true, turns this object to 90 degrees about y every frame, keeping its other
 * angles. When lado is false it leaves the rotation alone.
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
            rotacao.eulerAngles = new Vector3(rotacao.eulerAngles.x, 90, rotacao.eulerAngles.z);
            transform.rotation = rotacao;
        }
    }
}
