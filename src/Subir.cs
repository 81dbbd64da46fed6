/*
 * Once the round has started, shifts this object along its local x axis by Click.forca each frame,
 * so the sign of forca sets the direction. The step is per frame, not scaled by time.
 */
using System;
using UnityEngine;

[Serializable]
public class Subir : UnityEngine.MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        if (comecar.go == true)
        {
            if (Click.lado == true)
            {
                transform.Translate(Click.forca, 0, 0);
            }
            if (Click.lado == false)
            {
                transform.Translate(Click.forca, 0, 0);
            }
        }
    }
}
