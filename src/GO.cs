/*
 * Reloads the InicioSwingPet scene as soon as this object's x position reaches 10 or falls to -13.
 */
using System;
using UnityEngine;

[Serializable]
public class GO : MonoBehaviour
{
	public void Start () {

	}

	public void Update () {
		if(transform.position.x>=10)
		Application.LoadLevel ("InicioSwingPet");
		if(transform.position.x<=-13)
		Application.LoadLevel ("InicioSwingPet");

	}
}
