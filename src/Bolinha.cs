/*
 * While pegou is true, holding the button makes the ball kinematic and keeps it under the pointer.
 * Releasing restores gravity and starts tempo counting down. At 0, tempo resets pegou and the
 * IA_gato flags.
 */
using System;
using UnityEngine;

[Serializable]
public class Bolinha : MonoBehaviour
{
public Camera cameramira;
public float Distance = 10;
public Ray raio;
public Texture nclicado;
public Texture clicado;
public GameObject bolinha;
public int vel = 1;
public static bool pegou; 
public float tempo;
public string resultado;
public int temposegurando;
public static bool segurando;
public static bool soltarbola;
public float massa;
public Vector3 pos;
public void Start () {
tempo = 3.5f;
vel = 10;
}

public void Update () {
if(tempo<=0){
	pegou = false;
	tempo = 3.5f;
	IA_gato.brincarB = false;
	IA_gato.relaxado = true;
	IA_gato.cInicio = true;

}	
}

public void FixedUpdate () {
if(IA_gato.brincarB == false && PopAppGato.bemvindo == false){
	bolinha.rigidbody.useGravity = false;
	bolinha.rigidbody.isKinematic = true;
}
if( pegou == true){
	// Once temposegurando passes 200 or soltarbola is set, control falls to the release branch
	// even with the button still down.
	if (Input.GetButton("Fire1") && temposegurando <= 200 && !soltarbola) {
		renderer.material.mainTexture = clicado;
		raio = cameramira.ScreenPointToRay (Input.mousePosition);
		pos = raio.GetPoint(Distance);
		bolinha.rigidbody.MovePosition(pos);
		tempo = 3.5f;
		segurando = true;
		bolinha.rigidbody.useGravity = false;
		bolinha.rigidbody.isKinematic = true;
		

	}else{
		tempo -=Time.deltaTime;
		 renderer.material.mainTexture = nclicado;
		 segurando = false;
		 bolinha.rigidbody.useGravity = true;
		bolinha.rigidbody.isKinematic = false;
		 
	}
	
	// tempo stays at 3.5 while the ball is held and remains at least 3 for half a second after
	// release. The force therefore moves the ball only in that window. With a 0.02 s step, the int
	// cast adds 1 to temposegurando per step.
	if(tempo>=3){
	
		temposegurando = (int)(temposegurando + 61 * Time.deltaTime);
		bolinha.rigidbody.AddForce(new Vector3(0,350*Time.deltaTime,690* Time.deltaTime));
		massa -= Time.deltaTime;
		
	}else{
		temposegurando = 0;
		soltarbola = false;
	}
}

	
	
}
public void OnGUI() {
	}
}
