/*
 * Draws the best score from Pontuador.HightScore beside a label, with a GUI matrix that stretches
 * coordinates laid out for 480 by 800 to the real screen size.
 */
using System;
using UnityEngine;

[Serializable]
public class HightScore : MonoBehaviour
{
	public GUISkin score;

	public void Start () {

	}

	public void Update () {

	}
	public void OnGUI(){
	 
	GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (Screen.width / ScalarGui2.standardResolutionX, Screen.height / ScalarGui2.standardResolutionY, 1));
	GUI.skin = score;
	GUI.Box(new Rect(290,120,80,70),""+Pontuador.HightScore);
	GUI.Box(new Rect(10,120,280,70),"HightScore: ");
	}
}
