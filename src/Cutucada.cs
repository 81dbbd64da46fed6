/*
 * Turns a click on a hovered object into a request for the pet by setting static flags on IA_gato,
 * Loja and Status. IA_gato's Update then reads those flags to walk, turn and animate. Each
 * instance picks the actions it triggers through its public bools in the Inspector. Update
 * recomputes the shared static click lock every frame. OnMouseOver does nothing while
 * PopAppGato.bemvindo is true, and ignores most actions while the lock is set.
 */
using UnityEngine;

/*
 * Ativar o cutucada nos botoes que a funçao tem que respoder
 * no mouse over coloque o código do click
 */

[System.Serializable]
public class Cutucada : MonoBehaviour
{
	
	/// <summary>
	/// Inspector toggles: an instance reacts only to the actions whose flag is true, and several
	/// can be on at once.
	/// </summary>
	public bool pata = false;
	public bool pataorelha = false;
	public bool plano = false;
	public bool planon = false;
	public bool prato = false;
	public bool agua = false;
	public bool inicio = false;
	public bool cama = false;
	public bool loja = false;
	public bool status = false;
	public bool arranhador = false;
	/// <summary>
	/// Static, so every instance shares it; all instances compute it from the same IA_gato flags,
	/// so they agree within a frame.
	/// </summary>
	public static bool click = false;
	public virtual void  Start ()
	{
	}
	public virtual void  Update ()
	{
		// Blocks new commands while the pet is lying, sleeping, heading to bed, being called,
		// reacting to a paw click, eating, in the call alert or chasing the ball. Example: a bed
		// click sets IA_gato.deitar, and from then on other buttons are ignored until IA_gato
		// clears it.
		if (IA_gato.deitado == true || IA_gato.dormindo == true || IA_gato.deitar == true || IA_gato.deitar == true || IA_gato.chamando == true || IA_gato.clicoupata == true || IA_gato.comer == true || IA_gato.chamou == true || IA_gato.brincarB == true)
				click = true;
			else
				click = false;


	}
	/// <summary>
	/// Called every frame the cursor is over this collider; GetButtonDown limits each action to the
	/// frame the button goes down.
	/// </summary>
	public virtual void  OnMouseOver ()
	{
		if (PopAppGato.bemvindo == false) {
			// The only way to interrupt a resting pet: a ground click clears the rest states and
			// requests a walk.
			if (IA_gato.deitado == true || IA_gato.sentado == true || IA_gato.dormindo == true) {
				if (plano == true)
                    if (Input.GetButtonDown("Fire1"))
                    {
                        IA_gato.clicouplano = true;
                        IA_gato.deitado = false;
                        IA_gato.dormindo = false;
                        IA_gato.sentado = false;
                        Loja.loja = false;
                    }
			}
			if (click == false) {
				if (inicio == true)
                    if (Input.GetButtonDown("Fire1"))
                        IA_gato.chamando = true;
				if (arranhador == true)
                    if (Input.GetButtonDown("Fire1"))
                    {
                        IA_gato.arranhar = true;
                        IA_gato.sentado = false;
                    }
				if (plano == true)
                    if (Input.GetButtonDown("Fire1"))
				{
                    IA_gato.clicouplano = true;
                    
				}
				// planon cancels a pending ground command; IA_gato takes a new walk target only
				// while clicouplano is true.
				if (planon == true)
					if (Input.GetButtonDown("Fire1"))
                    {
                        IA_gato.clicouplano = false;
                    }
				if (cama == true)
                    if (Input.GetButtonDown("Fire1"))
				{
					IA_gato.deitar = true;
					IA_gato.cInicio = false;
					IA_gato.sentado = false;
					IA_gato.tempocutucada = 5;
				}
				// Food and water are ignored while the status or shop panel is open or the pet
				// sleeps.
				if (prato == true)
					if (Status.status == false)
						if (Loja.loja == false)
							if (IA_gato.dormindo == false)

                                if (Input.GetButtonDown("Fire1"))
								{
									IA_gato.comer = true;
									IA_gato.cInicio = false;
									IA_gato.sentado = false;
								}
				if (agua == true)
					if (Status.status == false)
						if (Loja.loja == false)
							if (IA_gato.dormindo == false)

                                if (Input.GetButtonDown("Fire1"))
								{
									IA_gato.beber = true;
									IA_gato.cInicio = false;
									IA_gato.sentado = false;
								}
                // apertou a patinha
                if (pata == true)
                    if (IA_gato.chamou == false)
                        if (Input.GetButtonDown("Fire1"))
                        {
                            IA_gato.clicoupata = true;
                            // Seconds of the paw reaction; IA_gato counts this down and clears
                            // clicoupata at zero.
                            IA_gato.tempocutucada = 3.9f;
                        }

                // apertou a orelha
                if (Input.GetButtonDown("Fire1"))                            
                    if (pataorelha == true)
					{
						IA_gato.clicoupataorelha = true;
                        IA_gato.tempocutucada = 1.9f;
						Debug.Log("clicoupatinha");
					}
				// Opening the shop also sets cInicio, so the pet walks back to the start point.
				if (Loja.loja == false)
					if (loja == true)
                        if (Input.GetButtonDown("Fire1"))
                        {
						Loja.loja = true;
						IA_gato.cInicio = true;
						
						Debug.Log("clicou");
					}
				// Toggle: while closed, only a status object opens the panel; while open, a click
				// over any Cutucada object closes it.
				if (Status.status == false) {
					if (status == true)
                        if (Input.GetButtonDown("Fire1"))
                        {
							Status.status = true;
							IA_gato.cInicio = true;
						
						}
				} else {
                    if (Input.GetButtonDown("Fire1"))
					Status.status = false;
				}
			}
			//------alerta do cachorrinho
			if (IA_gato.chamou == true)
				{
					if (Input.GetButtonDown("Fire1"))
					{
						IA_gato.chamando = false;
						IA_gato.chamou = false;
						IA_gato.cInicio = true;
                        IA_gato.tempocutucada = 1.9f;
					}
				}
		}
	}
}
