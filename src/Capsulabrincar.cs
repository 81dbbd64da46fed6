/*
 * Enables this object's collider only while IA_gato.brincarB is true, rechecking every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Capsulabrincar : MonoBehaviour
{
	public GameObject capsule;

	public void Start () {

	}

	public void Update () {
		if(IA_gato.brincarB == true)
			collider.enabled = true;
		else
			collider.enabled = false;
	}
}
