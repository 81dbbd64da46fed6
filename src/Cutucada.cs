using UnityEngine;

/*
 * Ativar o cutucada nos botoes que a funçao tem que respoder
 * no mouse over coloque o código do click
 */

[System.Serializable]
public class Cutucada : MonoBehaviour
{
	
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
	public static bool click = false;
	public virtual void  Start ()
	{
	}
	public virtual void  Update ()
	{
		bool c_true = true;
		if (IA_gato.deitado == c_true || IA_gato.dormindo == c_true || IA_gato.deitar == c_true || IA_gato.deitar == c_true || IA_gato.chamando == c_true || IA_gato.clicoupata == c_true || IA_gato.comer == c_true || IA_gato.chamou == c_true || IA_gato.brincarB == c_true)
				click = true;
			else
				click = false;


	}
	public virtual void  OnMouseOver ()
	{
		bool c_true = true;
		if (PopAppGato.bemvindo == false) {
			if (IA_gato.deitado == c_true || IA_gato.sentado == c_true || IA_gato.dormindo == c_true) {
				if (plano == c_true)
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
				if (inicio == c_true)
                    if (Input.GetButtonDown("Fire1"))
                        IA_gato.chamando = true;
				if (arranhador == c_true)
                    if (Input.GetButtonDown("Fire1"))
                    {
                        IA_gato.arranhar = true;
                        IA_gato.sentado = false;
                    }
				if (plano == c_true)
                    if (Input.GetButtonDown("Fire1"))
				{
                    IA_gato.clicouplano = true;
                    
				}
				if (planon == c_true)
					if (Input.GetButtonDown("Fire1"))
                    {
                        IA_gato.clicouplano = false;
                    }
				if (cama == c_true)
                    if (Input.GetButtonDown("Fire1"))
				{
					IA_gato.deitar = true;
					IA_gato.cInicio = false;
					IA_gato.sentado = false;
					IA_gato.tempocutucada = 5;
				}
				if (prato == c_true)
					if (Status.status == false)
						if (Loja.loja == false)
							if (IA_gato.dormindo == false)

                                if (Input.GetButtonDown("Fire1"))
								{
									IA_gato.comer = true;
									IA_gato.cInicio = false;
									IA_gato.sentado = false;
								}
				if (agua == c_true)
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
                if (pata == c_true)
                    if (IA_gato.chamou == false)
                        if (Input.GetButtonDown("Fire1"))
                        {
                            IA_gato.clicoupata = true;
                            IA_gato.tempocutucada = 3.9f;
                        }

                // apertou a orelha
                if (Input.GetButtonDown("Fire1"))                            
                    if (pataorelha == c_true)
					{
						IA_gato.clicoupataorelha = true;
                        IA_gato.tempocutucada = 1.9f;
						Debug.Log("clicoupatinha");
					}
				if (Loja.loja == false)
					if (loja == c_true)
                        if (Input.GetButtonDown("Fire1"))
                        {
						Loja.loja = true;
						IA_gato.cInicio = true;
						
						Debug.Log("clicou");
					}
				if (Status.status == false) {
					if (status == c_true)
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
			if (IA_gato.chamou == c_true)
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
