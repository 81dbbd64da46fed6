/*
 * Draws a banner across the bottom 100 units of the 480 by 800 layout that alternates between two
 * images. Tapping the banner opens a store page.
 */
using System;
using UnityEngine;

[Serializable]
public class Publicidade : UnityEngine.MonoBehaviour
{
    public float tempo;

    public Texture img1;

    public Texture img2;

    public void Start()
    {
        tempo = 30;
    }

    public void Update()
    {
        // tempo falls 12 per second from 30 and wraps at 0, so one cycle lasts 2.5 seconds: img1
        // for the first 1.25 seconds while tempo is at least 15, then img2.
        tempo -= Time.deltaTime * 12;
        if (!(tempo > 0))
        {
            tempo = 30;
        }
    }

    public void OnGUI()
    {
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width/ScalarGui2.standardResolutionX, Screen.height/ScalarGui2.standardResolutionY, 1));
        if (!(tempo < 15))
        {
            GUI.DrawTexture(new Rect(0, 700, 480, 100), img1);
        }
        else
        {
            GUI.DrawTexture(new Rect(0, 700, 480, 100), img2);
        }
        // An unlabelled button over the same rect catches taps anywhere on the banner.
        if (GUI.Button(new Rect(0, 700, 480, 100), string.Empty))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game&hl=pt_BR");
        }
    }
}
