/*
 * Moves and animates the pet: it walks to clicked ground points, walks to and faces objects (food,
 * water, bed, scratching post, start point, ball) and picks an animation clip each frame. Its
 * behavior states are public static bools that Cutucada, Bolinha and OnMouseOver set and this
 * Update reads and clears. All timed states share the single static timer tempocutucada. Update
 * runs in a fixed order: default idle, ground walking, playing the clip for animacao, facing the
 * active object, approaching it, then timed overrides and the reset at zero. Later steps overwrite
 * animacao, so the last matching state decides the next frame's clip.
 */
using UnityEngine;

[System.Serializable]
public class IA_gato : MonoBehaviour
{
	
	//-----------VARIAVEIS-------------
	
	public int smooth = 0;
	/// <summary>
	/// Ground point to walk to; it starts at the pet's own position, so the pet stays put until a
	/// ground click.
	/// </summary>
	private Vector3 targetPosition;
	public float speed;
	public Vector3 dir;
	public float dist;
	public float move;
	/// <summary>
	/// True while the pet is free; cleared when a ground walk starts and set again when the shared
	/// timer runs out.
	/// </summary>
	public bool entrou = false;
	
	
	//-------animacao do aranha
	public static bool comendo=false;
	public static bool chamou=false;
	public static bool arranhar=false;
	public static bool dormindo=false;
	public static bool deitado=false;
	public static bool play=false;
	public static bool deitar=false;
	public static bool clicoupata=false;
	public static bool clicoupataorelha=false;
	public static bool clicouplano=false;
	public static bool cInicio=false;
	public static bool sentado=false;
	public static bool chamando=false;
	
	// agua e comida
	public GameObject comidaRacao;
	public GameObject comidaAgua;
	
	//arranhador
	public GameObject arranhador;
	
	// deitar
		public GameObject cama;
		
	//inicio
		public GameObject inicio;
    
    //animaçao
    public int animacao;



    //fome
    public static float fome;
	
	
	// variaveis para andar a aranha
	public GameObject[] andar;
	public GameObject esquerda;
	public GameObject direita;
	public GameObject casa;
	public GameObject Ocamera;	
	public float TAndar = 3.5f;
	public int RAndar = 5;
	
	// variaveis para cutucada
	public bool cutucada = false;
	/// <summary>
	/// Shared countdown in seconds; each active timed state subtracts Time.deltaTime from it every
	/// frame.
	/// </summary>
	public static float tempocutucada = 0;
	/// <summary>
	/// Clip number for the next idle or poke reaction: 1–3 while nearing a walk target, 6–7 after a
	/// poke.
	/// </summary>
	public int Randomcutucada;
	
	// variavel para brincar de bola
	public static bool brincar = false;
	public GameObject bolinha;
	public static bool brincarB= false;
	
	//variavel para brincar de discotecar
	public GameObject disco;
	public static bool brincarD = false;
	
	//variavel para fazer a navegação das teclas de direcao
	public static bool Pdireita = false;
	public static bool Pesquerda = false;
	public static bool ROTACAO = false;
	public static bool Mdireita = false;
	public static bool Mesquerda = false;
	
	
	//----------VARIAVEIS------------
	
	public static bool comer=false; 
	public static bool beber=false;
	
	
	public static bool entendiado=false;
	public static bool relaxado=false;
	
	public float velFrent;
	public float velGirar;
	public Vector3 DistV;
	public Quaternion rotQ;
	/// <summary>
	/// Approach thresholds, each tested on the x and z offsets separately: within rmaxF the pet
	/// keeps stepping forward, and within rminF it counts as arrived.
	/// </summary>
	public float rmaxF;
	public float rmedF;
	public float rminF;
	public bool seguir;
	
	//--------------END--------------
	public virtual void  Start ()
	{
		entrou = true;
		// Target equals the current position, so the first frames compute zero distance and no
		// movement.
		targetPosition = transform.position;
		speed = 0.1f;
		//rotacao
		relaxado = true;
		tempocutucada = 1.7f;
		fome = 54;
		
		//animação
		animacao = 2;
		seguir = true;
		rmaxF = 35;
		rmedF = 5;
		rminF = 0.1f;
	}

public virtual void  Update ()
	{
		// Clip 2 only when no state at all is active; later steps this frame may still replace it.
		if (entrou == true)
			if (cutucada == false)
			if (clicoupata == false)
				if (clicoupataorelha == false)
					if (comer == false)
						if (deitar == false)
							if (deitado == false)
								if (cInicio == false)
									if (chamando == false)
										if (chamou == false)
											if (brincarB == false)
												if (Bolinha.segurando == false)
													if (play == false)
														if (beber == false)
															if (arranhar == false) {
																animacao = 2;
															}
		//------andar-----
		if (
			clicoupata == false)
			if (clicoupataorelha == false)
				if (comer == false)
					if (deitar == false)
						if (deitado == false)
							if (cInicio == false)
								if (sentado == false)
									if (chamando == false)
										if (chamou == false)
											if (brincarB == false)
												if (Bolinha.segurando == false)
													if (play == false)
														if (beber == false)
															if (arranhar == false) {
																//------andar-----
																if (clicouplano == true)
                                                                    if (Input.GetKeyDown(KeyCode.Mouse0)) {
																	entrou = false;
																	smooth = 1;
																	// Intersects the mouse ray with a horizontal plane
																	// at the pet's height to get the target, then turns
																	// the pet to face it at once.
																	Plane plano = new Plane (Vector3.up, this.transform.position);
																	Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
																	float distance = 0; 
																	if (plano.Raycast (ray, out distance)) {
																		Vector3 target = ray.GetPoint (distance);
																		
																		targetPosition = ray.GetPoint (distance);
																		
																		Quaternion rotation = new Quaternion ();
																		rotation = Quaternion.LookRotation (target - this.transform.position);
																		transform.rotation = rotation;
																	}
																}
																// Steps toward the target by speed*deltaTime,
																// snapping onto it when closer than one step, then
																// adds another step along the same direction.
																dir = targetPosition - transform.position;

																dist = dir.magnitude;
																move = speed * Time.deltaTime;
																
																if (!(dist <= move))
																	transform.position += dir.normalized * move;
																else
																	transform.position = targetPosition;
																//comandar a direcao de translaçao
																transform.position += (targetPosition - transform.position).normalized * speed * Time.deltaTime;
																
																
																// Distance picks the gait. At 0.5 or more the pet
																// runs at speed 0.5 (clip 5). From 0.01 to 0.5 it
																// walks at 0.3 (clip 4) and draws an idle from 1–3.
																// Below 0.01 it plays that idle and ends the ground
																// command. Example: dist 2.0 runs, 0.2 walks, 0.005
																// idles.
																if (dist >= .50f) {
																	speed = 0.5f;
																	animacao = 5;
																} else if ((dist < .5) && (dist >= 0.01f)) {
																	Randomcutucada = Random.Range (1, 4);
																	//RANDOM ANDAR 1 randomRASTRO
																	//RANDOM ANDAR 2 randomDANCINHA
																	//RANDOM ANDAR 3 randomESTRESSE
																	speed = 0.3f;
																	animacao = 4;
																} else {
																	if (entrou == false) {
																		animacao = Randomcutucada;
																		clicouplano = false;
																	}
																}
															}
																// brincarB
				if (brincarB == true || brincarD == true)
						brincar = true;
				else
						brincar = false;
																	
		// While ROTACAO is true, no crossfade is issued, so the current clip keeps playing.
		if (ROTACAO == false) {
			//-------------------------ANIMACAO----------------------------
			if (animacao == 1) {
				animation.CrossFade ("A_idle"); // a_idle
				
			} else if (animacao == 2) {
				animation.CrossFade ("B_idle"); // b_idle
				
			} else if (animacao == 3) {
				animation.CrossFade ("C_idle"); // c_idle
				
			} else if (animacao == 4) {
				animation.CrossFade ("A_walk");
				
			} else if (animacao == 5) {
				animation.CrossFade ("A_run");
				
			} else if (animacao == 6) {
				animation.CrossFade ("A_play");
				
			} else if (animacao == 7) {
				animation.CrossFade ("B_picks");
				
			} else if (animacao == 8) {
				animation.CrossFade ("B_wash");
				
			} else if (animacao == 9) {
				animation.CrossFade ("A_eat");
				
			} else if (animacao == 10) {
				animation.CrossFade ("A_walk");
				
			} else if (animacao == 11) {
				animation.CrossFade ("AtoB");
				
			} else if (animacao == 12) {
				animation.CrossFade ("B_cry");
				
			} else if (animacao == 13) {
				animation.CrossFade ("B_paw");
				                               
			} else if (animacao == 14) {
				animation.CrossFade ("A_nail_pole_start");
				                               
			} else if (animacao == 15) {
				animation.CrossFade ("A_nail_pole_idle");
				                               
			} else if (animacao == 16) {
				animation.CrossFade ("A_nail_pole_end");
				                               
			} else if (animacao == 17) {
				animation.CrossFade ("C_sleep");
				                               
			} else if (animacao == 18) {
				animation.CrossFade ("D_idle");
				                            
			} else if (animacao == 19) {
				animation.CrossFade ("E_idle");
				
			}
		}
		//---------------------FIM ANIMACAO
		
		
		
		//--------ROTACOES-------
		//------ROTACAO FORCADA PARA OS BOTOES-------
		if (brincarB == true) {
			DistV = transform.position - bolinha.transform.position;
			rotQ = Quaternion.LookRotation (DistV);
		}
		if (cInicio == true || chamando == true) {
			DistV = transform.position - inicio.transform.position;
			rotQ = Quaternion.LookRotation (DistV);
		}
		if (arranhar == true) {
			DistV = transform.position - arranhador.transform.position;
			rotQ = Quaternion.LookRotation (DistV);
		}
		if (deitar == true) {
			DistV = transform.position - cama.transform.position;
			rotQ = Quaternion.LookRotation (DistV);
		}
		if (comer == true) {
			DistV = transform.position - comidaRacao.transform.position;
			rotQ = Quaternion.LookRotation (DistV);
		}
		if (beber == true) {
			DistV = transform.position - comidaAgua.transform.position;
			rotQ = Quaternion.LookRotation (DistV);
		}

		// LookRotation(DistV) faces away from the object, so 180 degrees is added to the yaw to
		// face it. Only the y angle is replaced.
		if (comer == true || deitar == true || cInicio == true || chamando == true || brincarB == true || beber == true || arranhar == true) {
			float rotacao = rotQ.eulerAngles.y + 180;
			Quaternion dir = transform.rotation;
			Vector3 xRot = dir.eulerAngles;
			xRot.y = rotacao;
			dir.eulerAngles = xRot;
			transform.rotation = dir;
		}
		
		//-------animacoes forcadas---------
		if (comer == true && comendo == false || beber == true && comendo == false) {
			// Arrival means both the x and z offsets are within ±rminF (0.1). Example: offset
			// (0.05, 0, -0.08) arrives, while (0.5, 0, 0) keeps walking forward at 0.4 units/s
			// because it is inside rmaxF (35).
			if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF)) {
				
				// Arrival starts 5 seconds of eating; comendo keeps this block from running again.
				comendo = true;
				tempocutucada = 5;
			}
			if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF)) {
				animacao = 4;
				transform.Translate (0, 0, 0.4f * Time.deltaTime);
			}
		}
		
		if (deitar == true) {
			
			if(!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF)){
				// Reaching the bed swaps deitar for deitado and gives 3 seconds before sleep.
				deitado = true;
				deitar = false;
				tempocutucada = 3;
			}
			if(!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF)){
				animacao = 4;
				transform.Translate(0,0,0.4f * Time.deltaTime);
			}
		}
		
		if (cInicio == true) {
			if(!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF)){
				// Reaching the start point makes the pet sit.
				cInicio = false;
				sentado = true;
			}
			if(!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF)){
				animacao = 4;
				transform.Translate(0,0,0.3f * Time.deltaTime);
			}
		}
		
		// Calling and scratching share one approach; arrival sets chamou, which starts the alert
		// clips and Cutucada's lock.
		if (chamando == true && chamou == false || arranhar == true && chamou == false) {
			if(!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF)){
				chamando = false;
				arranhar = false;
				chamou = true;
				tempocutucada = 1.3f;
				
			}
			if(!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF)){
				animacao = 4;
				transform.Translate(0,0,0.3f * Time.deltaTime);
			}
		}
		
		// Ball chase: without the ball held, arrival plays the paw clip and farther away the pet
		// runs. Once Bolinha reports the ball held, arrival starts play for 1 second and releases
		// the hold.
		if (brincarB == true)
			if (Bolinha.segurando == false)
				if (play == false) {
					if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF)) {
						animacao = 13;
						Debug.Log ("brincar false");
					} else if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF)) {
						animacao = 5;
						transform.Translate (0, 0, 0.5f * Time.deltaTime);
					}
				}
		//brincarb na segunda parte
		if (brincarB == true)
			if (Bolinha.segurando == true)
				if (play == false) {
					if (!(DistV.x > rmaxF) && !(DistV.x < -rmaxF) && !(DistV.z > rmaxF) && !(DistV.z < -rmaxF)) {
						animacao = 4;
						transform.Translate (0, 0, 0.3f * Time.deltaTime);
					}
					if (!(DistV.x > rminF) && !(DistV.x < -rminF) && !(DistV.z > rminF) && !(DistV.z < -rminF)) {
						play = true;
						Bolinha.segurando = false;
						tempocutucada = 1;
						Debug.Log ("animacao play");
					}
				}
		
		//---------------------------------FIM DAS ROTACOS-------------
		//--SET DE ANIMACOES
		
		if (cutucada == true) {
			animacao = Randomcutucada;
			tempocutucada -= Time.deltaTime;
		}
		//-----------alerta do dog
					
		if (chamou == true)
		if (!(tempocutucada < 0.1f)) {
			animacao = 14; //start
			
			tempocutucada -= Time.deltaTime;
		} else {
			animacao = 15; //loop
		}	
		
		if (chamando == true) {
			if (chamou == true) {
				animacao = 16;
				tempocutucada -= Time.deltaTime;
			}
		}
		if (clicoupata == true) {
			animacao = 8;
			tempocutucada -= Time.deltaTime;
		}
		if (clicoupataorelha == true) {
			animacao = 7;
			tempocutucada -= Time.deltaTime;
			Debug.Log("clicoumesmo");
		}
		if (comendo == true) {
			animacao = 9;
			tempocutucada -= Time.deltaTime;
		}
		if (deitado == true) {
			animacao = 3;
			tempocutucada -= Time.deltaTime;
		}
		
		if (dormindo == true) {
			
			animacao = 17;
		}
		if (deitado == true)
			if (tempocutucada <= 0) {
				dormindo = true;
			}
		//----------------------------------brinca
		if (play == true) {
			animacao = 6;
			tempocutucada -= Time.deltaTime;
		}
		
		if (play == true)
			if (tempocutucada <= 0) {
				// At the end of play, the ball is told to drop; play itself is cleared by the
				// reset below in the same frame.
				Bolinha.soltarbola = true;
			}
		
		if (comendo == true)
			if (tempocutucada <= 0) {
				// Finished eating sends the pet back to the start point.
				comendo = false;
				cInicio = true;
			}
		
		
		// When the timer runs out, the short states end together and the timer is set back to 5.
		// deitar, deitado, dormindo, cInicio, sentado, arranhar and brincarB are left as they are.
		if (tempocutucada <= 0) {
			//limpar variaveis
			if (cutucada)
				cutucada = false;
			if (clicoupata)
				clicoupata = false;
			if (clicoupataorelha)
				clicoupataorelha = false;
			
			entrou = true;
			comendo = false;
			comer = false;
			beber = false;
			chamou = false;
			chamando = false;
			play = false;
			tempocutucada = 5;
			
		}
		if (sentado == true) {
			// Sitting forces clip 2 after every earlier choice.
			animacao = 2;
		}
		
		
	}
	
	/// <summary>
	/// Clicking the pet starts a poke lasting 1.7 s; Random.Range excludes its upper bound, so the
	/// clip is 6 or 7.
	/// </summary>
	public virtual void  OnMouseOver ()
	{
		if (Input.GetButtonDown("Fire1")) {
			cutucada = true;
			tempocutucada = 1.7f;
			Randomcutucada = Random.Range (6, 8);
			Debug.Log("cutucou aranha" + Randomcutucada);
			//RANDOM CUTUCADA 6 RANDOM_ESTRESSE 7 RANDOMRELAXADO
			
		}
	}
}
