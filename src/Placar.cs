/*
 * Shows the current run's score, Pontuador.ponto, in a small box near the top centre, scaled from
 * the 480 by 800 layout to the actual screen.
 */
using System;
using UnityEngine;

[Serializable]
public class Placar : MonoBehaviour
{
	public GUISkin score;
	public void Start () {

	}

	public void Update () {

	}
	public void OnGUI(){
	 
	GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (Screen.width / ScalarGui2.standardResolutionX, Screen.height / ScalarGui2.standardResolutionY, 1));
	GUI.skin = score;
	GUI.Box(new Rect(210,5,60,60),""+Pontuador.ponto);
	}
}
