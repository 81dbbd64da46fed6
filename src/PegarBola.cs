/*
 * Starts the cat's ball play when the player clicks this object, provided no welcome, shop, status
 * or poke overlay is active and the ball is not already held.
 */
using UnityEngine;

public class PegarBola : MonoBehaviour {

	public bool bola;
	public bool disco;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseOver() {

		if(!PopAppGato.bemvindo && !Loja.loja && !Status.status && !Cutucada.click)
			if(bola == true)
				if(!Bolinha.pegou)
					if (Input.GetButtonDown("Fire1")){

						IA_gato.cInicio = false;
						IA_gato.sentado = false;
						// Marking the ball as held blocks further clicks until something clears
						// Bolinha.pegou.
						Bolinha.pegou = true;
						IA_gato.brincarB = true;
						Debug.Log("bola");
					}
	}
}
