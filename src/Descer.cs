/*
 * Once comecar.go is true, slides this object down its local y axis at 12 units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class Descer : MonoBehaviour
{
	public void Start () {

	}

	public void Update () {
		if(comecar.go == true)
			transform.Translate(0,Time.deltaTime*-12,0);
	}
}
