/*
 * Entering a trigger tagged Parede ends the throw. It zeroes posicaoBola.tempo, clears
 * Bolinha.pegou and IA_gato.brincarB, and sets IA_gato.cInicio.
 */
using System;
using UnityEngine;

[Serializable]
public class ColidirComBola : MonoBehaviour
{
	public void Start () {

	}

	public void Update () {

	}
	public void OnTriggerEnter(Collider other){
	 	if(other.gameObject.CompareTag("Parede")){
		 
		posicaoBola.tempo = 0;
		 Bolinha.pegou = false;
		 IA_gato.cInicio = true;
		 IA_gato.brincarB = false;
	 Debug.Log("funcionou");
		 
		}
		
	}
}
