/*
 * Loads the JogoSwingPet scene on its first Update, so this scene shows only for one frame.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadingSwing : MonoBehaviour
{
	public void Start () {

	}

	public void Update () {
	Application.LoadLevel ("JogoSwingPet");
	}
}
