/*
 * Moves this object 0.1 along its local z axis each frame. Once its world y is -45 or below, it is
 * put back at y 76 and draws a new r that decides its texture.
 */
using System;
using UnityEngine;

[Serializable]
public class StantiateCeu : UnityEngine.MonoBehaviour
{
    public Texture2D um;

    public Texture2D dois;

    public Texture2D tres;

    public Texture2D quatro;

    public int r;

    public void Start()
    {
    }

    public void Update()
    {
        transform.Translate(0, 0, 0.1f);
        if (!(transform.position.y > -45))
        {
            Vector3 posicao = transform.position;
            posicao.y = 76;
            transform.position = posicao;
            // Integer Random.Range excludes its upper bound, so r lies between 0 and 99 and is
            // redrawn only on a wrap.
            r = UnityEngine.Random.Range(0, 100);
        }
        if (r >= 50)
        {
            renderer.material.mainTexture = um;
        }
        if (r <= 49)
        {
            renderer.material.mainTexture = dois;
        }
    }
}
