/*
 * While the fire button is held, shows the clicado texture and moves this object to the point on
 * the camera ray through the pointer, Distance units from the camera (10 by default). Otherwise it
 * shows nclicado.
 */
using System;
using UnityEngine;

[Serializable]
public class MouseGato : UnityEngine.MonoBehaviour
{
    public Camera cameramira;

    public float Distance;

    public Ray raio;

    public Texture nclicado;

    public Texture clicado;

    public Vector3 pos;

    public MouseGato()
    {
        Distance = 10;
    }

    public void Start()
    {
    }

    public void Update()
    {
        if (Input.GetButton("Fire1"))
        {
            renderer.material.mainTexture = clicado;
            raio = cameramira.ScreenPointToRay(Input.mousePosition);
            pos = raio.GetPoint(Distance);
            transform.position = pos;
        }
        else
        {
            renderer.material.mainTexture = nclicado;
        }
    }
}
