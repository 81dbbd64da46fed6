/*
 * Keeps the run score and the best score. Leaving a Pontos trigger adds a point, and touching an
 * Obs trigger restarts from the InicioSwingPet scene. The best score is loaded from PlayerPrefs
 * when this starts.
 */
using System;
using UnityEngine;

[Serializable]
public class Pontuador : MonoBehaviour
{
	public static int ponto;
	public static int HightScore;
	public void Start () {
	Screen.orientation = ScreenOrientation.Portrait;
	ponto = 0;
	HightScore = PlayerPrefs.GetInt("HightScore");
	}

	public void Update () {
	// The stored value is written before it is raised, so a new best reaches PlayerPrefs one frame
	// after ponto overtakes it.
	PlayerPrefs.SetInt("HightScore",HightScore);
	if(HightScore < ponto)
		HightScore = ponto;
	}

	public void OnTriggerEnter (Collider other) {
		if (other.CompareTag ("Obs")){
		Application.LoadLevel ("InicioSwingPet");
		
		}
	}

	public void OnTriggerExit (Collider other) {
		if (other.CompareTag ("Pontos")){
		ponto ++;}
		
	}
}
