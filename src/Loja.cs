/*
 * Draws an in-game shop over the scene with Unity's immediate-mode GUI whenever the static loja
 * flag is set, and records the player's picks as numbers in static fields of compraveis. The int
 * pagina selects what the right-hand panel shows: 1 and 2 are item grids, 3 and 13 are two pages
 * of a level-gated grid, 4 holds a scene-loading slot and 5 is the default promotional page.
 * Update runs two looping countdowns while the shop is open, and OnGUI reads them to blink
 * padlocks over locked items and to alternate a hint label. Within OnGUI, each page's buttons are
 * laid out first and its item textures are drawn afterwards at the same rectangles.
 */
using UnityEngine;

public class Loja : MonoBehaviour {

	/// <summary>
	/// Static so other scripts can open or close the shop: PegarBola ignores clicks while it is
	/// set, and PopAppGato's Escape handler clears it.
	/// </summary>
	public static bool loja;
	/// <summary>
	/// Page selector. Values of 10 and above are the second page of the category below, so 3 + 10 =
	/// 13.
	/// </summary>
	public int pagina;
	public GUISkin menum;
	public GUISkin menudois;
	public GUISkin pvip;
	public GUISkin Direita;
	public GUISkin Esquerda;
	public Texture mu;
	public Texture md;
	public Texture mt;
	public Texture mq;
	public Texture tvip;
	public Texture moldura;
	public Texture pufu;
	public Texture pufd;
	public Texture puft;
	public Texture pufq;
	public Texture pufc;
	public Texture pufs;
	public Texture pdfu;
	public Texture pdfd;
	public Texture pdft;
	public Texture pdfq;
	public Texture pdfc;
	public Texture pdfs;
	public Texture ptfu;
	public Texture ptfd;
	public Texture ptft;
	public Texture ptfq;
	public Texture ptfc;
	public Texture ptfs;
	public Texture ptdfu;
	public Texture ptdfd;
	public Texture ptdft;
	public Texture ptdfq;
	public Texture ptdfc;
	public Texture ptdfs;
	public Texture Cadeado;

	/// <summary>
	/// True while tempoT is between 14 and 30, which is when padlocks are drawn on pages 3 and 13.
	/// </summary>
	public bool trava;

	/// <summary>
	/// Blink timer that falls by 14 per second from 30 and wraps, so padlocks show for about 16/14
	/// ≈ 1.14 s and stay hidden for 1 s.
	/// </summary>
	public float tempoT;
	public Texture insentivo;
	/// <summary>
	/// Hint timer that falls by 5 per second from 15. The label switches at 7, giving about 1.6 s
	/// of CadeadoL2 and then 1.4 s of CadeadoL1.
	/// </summary>
	public float tempoCade;

	public Texture pqdfu;

	void Start () {

		// The shop opens on the promotional page 5 by default.
		pagina = 5;
		loja = false;
		tempoT = 30f;
		tempoCade = 15f;
	}
	
	/// <summary>
	/// The timers only advance while the shop is open, so the blink freezes in whatever phase it
	/// was in when the shop closed.
	/// </summary>
	void Update () {
		if(loja == true) {
			tempoT -= Time.deltaTime * 14;
			tempoCade -= Time.deltaTime * 5;

		}

		// This is recomputed every frame, even while the shop is closed.
		if(tempoT >= 14)
			trava = true;
		else
			trava = false;

		// Wrapping back to the start instead of clamping makes both timers loop.
		if(tempoT <= 0f)
			tempoT = 30f;

		if(tempoCade <= 0f)
			tempoCade = 15f;

	}

	void OnGUI() {
		// Maps ScalarGui's 800x480 design coordinates onto the real screen, so every Rect below is
		// in design units.
		GUI.matrix =  Matrix4x4.TRS(new Vector3(0, 0,0),Quaternion.identity, new Vector3(Screen.width/ScalarGui.standardResolutionX,  Screen.height/ScalarGui.standardResolutionY,1f));


		if(loja == true) {

			//LOJA PUFLAS
			if(pagina == 3) {
				GUI.skin = Direita;

				// The arrow is handled before the category buttons, so a click moves page 3 to 13
				// before the page checks below run in this frame.
				if(GUI.Button(new Rect(660,110,80,80),">")) 
					pagina += 10;



			}
			// Any page of 10 or more gets a back arrow that subtracts 10, which returns page 13 to
			// page 3.
			if(pagina >= 10){
				GUI.skin = Esquerda;
				if(GUI.Button(new Rect(660,110,80,80),"<")) 
					pagina -= 10;


			}




			GUI.skin = menum;
			GUI.Box(new Rect(50,50,150,350),"");


			GUI.DrawTexture(new Rect(95,70,60,60),mu);
			// An empty-label button placed over the category icon makes the icon clickable.
			if(GUI.Button(new Rect(95,70,60,60),"")) 
				pagina = 1;


			// Each grid slot only sets compraveis.especie to its slot number, from 1 to 6.
			if(pagina == 1) {
				if(GUI.Button(new Rect(225,70,100,90),""))
					compraveis.especie = 1;
				
				if(GUI.Button(new Rect(375,60,100,90),""))
					compraveis.especie = 2;
				
				if(GUI.Button(new Rect(525,70,100,90),""))
					compraveis.especie = 3;
				
				if(GUI.Button(new Rect(225,160,100,80),""))
					compraveis.especie = 4;
				
				if(GUI.Button(new Rect(370,160,100,80),Idioma.breve))
					compraveis.especie = 5;
				
				if(GUI.Button(new Rect(530,160,100,80),Idioma.breve))
					compraveis.especie = 6;

			}





			///--------------------------- LAÇOS---------------------------------
			GUI.DrawTexture(new Rect(95,140,60,60),md);
			if(GUI.Button(new Rect(95,140,60,60),"")) 
				pagina = 2;

			if(pagina == 2) {
				if(GUI.Button(new Rect(225,70,100,90),""))
					compraveis.laco = 1;
				
				if(GUI.Button(new Rect(375,60,100,90),Idioma.amanha))
					compraveis.laco = 2;
				
				if(GUI.Button(new Rect(525,70,100,90),Idioma.breve))
					compraveis.laco = 3;
				
				if(GUI.Button(new Rect(225,160,100,80),""))
					compraveis.laco = 4;
				
				if(GUI.Button(new Rect(370,160,100,80),Idioma.amanha))
					compraveis.laco = 5;
				
				if(GUI.Button(new Rect(530,160,100,80),Idioma.breve))
					compraveis.laco = 6;
			}

			//-------------------------LAÇOS.fim

			//-------------CHAPEU
			GUI.DrawTexture(new Rect(95,210,60,60),mt);
			if(GUI.Button(new Rect(95,210,60,60),"")) 
				pagina = 3;

			if(pagina == 3) {
				// Slot n on this page exists as a button only once LiberarItem.NivelPub reaches n.
				// For example, NivelPub 3 makes slots 1 to 3 clickable.
				if(LiberarItem.NivelPub >= 1)
					if(GUI.Button(new Rect(225,70,100,90),""))
						compraveis.chapeu = 1;
				
				if(LiberarItem.NivelPub >= 2)
					if(GUI.Button(new Rect(375,60,100,90),Idioma.amanha))
						compraveis.chapeu = 2;
				
				if(LiberarItem.NivelPub >= 3)
					if(GUI.Button(new Rect(525,70,100,90),Idioma.breve))
						compraveis.chapeu = 3;
				
				if(LiberarItem.NivelPub >= 4)
					if(GUI.Button(new Rect(225,160,100,80),""))
						compraveis.chapeu = 4;
				
				if(LiberarItem.NivelPub >= 5)
					if(GUI.Button(new Rect(370,160,100,80),Idioma.amanha))
						compraveis.chapeu = 5;
				
				if(LiberarItem.NivelPub >= 6)
					if(GUI.Button(new Rect(530,160,100,80),Idioma.breve))
						compraveis.chapeu = 6;
			}

			//CHAPEU.fim
			if(pagina == 13) {
				// The same gating continues on the second page, with levels 7 to 12.
				if(LiberarItem.NivelPub >= 7)
					if(GUI.Button(new Rect(225,70,100,90),""))
						compraveis.chapeu = 7;
				
				if(LiberarItem.NivelPub >= 8)
					if(GUI.Button(new Rect(375,60,100,90),Idioma.amanha))
						compraveis.chapeu = 8;
				
				if(LiberarItem.NivelPub >= 9)
					if(GUI.Button(new Rect(525,70,100,90),Idioma.breve))
						compraveis.chapeu = 9;
				
				if(LiberarItem.NivelPub >= 10)
					if(GUI.Button(new Rect(225,160,100,80),""))
						compraveis.chapeu = 10;
				
				if(LiberarItem.NivelPub >= 11)
					if(GUI.Button(new Rect(370,160,100,80),Idioma.amanha))
						compraveis.chapeu = 11;
				
				if(LiberarItem.NivelPub >= 12)
					if(GUI.Button(new Rect(530,160,100,80),Idioma.breve))
						compraveis.chapeu = 12;
			}

			//---------------------------------QUADRO
			GUI.DrawTexture(new Rect(95,280,60,60),mq);
			if(GUI.Button(new Rect(95,280,60,60),"")) 
				pagina = 4;

			if(pagina == 4) {

				// Only the first slot does anything: it loads build scene index 3, leaving the
				// shop scene.
				if(GUI.Button(new Rect(225,70,100,90),"")) 
					Application.LoadLevel(3);

				// The remaining slots are inert buttons whose click results are discarded.
				GUI.Button(new Rect(375,60,100,90),Idioma.breve);
				
				GUI.Button(new Rect(525,70,100,90),Idioma.breve);
				
				GUI.Button(new Rect(225,160,100,80),Idioma.breve);
				
				GUI.Button(new Rect(370,160,100,80),Idioma.breve);
				
				GUI.Button(new Rect(530,160,100,80),Idioma.breve);
			}

			//-----------------------------------QUADRO.fim-----------------------------

			GUI.DrawTexture(new Rect(75f,345f,100,35),moldura);

			// The framed button below the categories returns to the promotional page.
			if(GUI.Button(new Rect(75f,345f,100,35),Idioma.breve))
				pagina = 5;

			if(pagina == 5) {
				GUI.skin = pvip;
				// On page 5 the panel background uses the pvip skin; every other page gets its
				// background at the end of OnGUI.
				GUI.Box(new Rect(200,50,450,200),"");

			}

		//-----------------------------------------TELA.comprar---------------
		if(pagina == 1) {
			// These are drawn after the buttons above, so each texture sits on top of its own
			// empty-label button.
			GUI.DrawTexture(new Rect(225,70,100,90),pufu); 
			GUI.DrawTexture(new Rect(375,60,100,90),pufd); 
			GUI.DrawTexture(new Rect(525,70,100,90),puft); 
			GUI.DrawTexture(new Rect(225,160,100,80),pufq); 
			GUI.DrawTexture(new Rect(370,160,100,80),pufc); 
			GUI.DrawTexture(new Rect(530,160,100,80),pufs); 

		}


		if(pagina == 2) {
			GUI.DrawTexture(new Rect(225,70,100,90),pdfu); 
			GUI.DrawTexture(new Rect(375,60,100,90),pdfd); 
			GUI.DrawTexture(new Rect(525,70,100,90),pdft); 
			GUI.DrawTexture(new Rect(225,160,100,80),pdfq); 
			GUI.DrawTexture(new Rect(370,160,100,80),pdfc); 
			GUI.DrawTexture(new Rect(530,160,100,80),pdfs); 
		}


		if(pagina == 3) {
			GUI.skin = menudois;
		
			GUI.DrawTexture(new Rect(319f,250f,200,45),insentivo); 
			// Alternates between two localized hint lines as tempoCade crosses 7.
			if(tempoCade <= 7)
				GUI.Label(new Rect(319f,250f,200,45),""+Idioma.CadeadoL1); 
			else
				GUI.Label(new Rect(319f,250f,200,45),""+Idioma.CadeadoL2); 

			GUI.DrawTexture(new Rect(225,70,100,90),ptfu); 
			GUI.DrawTexture(new Rect(375,60,100,90),ptfd); 
			GUI.DrawTexture(new Rect(525,70,100,90),ptft); 
			GUI.DrawTexture(new Rect(225,160,100,80),ptfq); 
			GUI.DrawTexture(new Rect(370,160,100,80),ptfc); 
			GUI.DrawTexture(new Rect(530,160,100,80),ptfs); 

			// Padlocks are drawn only in the visible half of the blink cycle, and only over slots
			// whose level requirement is above NivelPub. Slot 1 checks for a level of exactly 0.
			if(trava == true) {
				
				if(LiberarItem.NivelPub == 0)
					GUI.DrawTexture(new Rect(225,70,100,90),Cadeado); 
				if(LiberarItem.NivelPub < 2)
					GUI.DrawTexture(new Rect(375,60,100,90),Cadeado); 
				if(LiberarItem.NivelPub < 3)
					GUI.DrawTexture(new Rect(525,70,100,90),Cadeado); 
				if(LiberarItem.NivelPub < 4)
					GUI.DrawTexture(new Rect(225,160,100,80),Cadeado); 
				if(LiberarItem.NivelPub < 5)
					GUI.DrawTexture(new Rect(370,160,100,80),Cadeado); 
				if(LiberarItem.NivelPub < 6)
					GUI.DrawTexture(new Rect(530,160,100,80),Cadeado); 

			}
		}

		// Only the first slot of page 4 has artwork.
		if(pagina == 4)
			GUI.DrawTexture(new Rect(225,70,100,90),pqdfu);

		if(pagina == 13) {
			GUI.skin = menudois;

			GUI.DrawTexture(new Rect(319f,250f,200,45),insentivo); 
			if(tempoCade <= 7)
				GUI.Label(new Rect(319f,250f,200,45),""+Idioma.CadeadoL1); 
			else
				GUI.Label(new Rect(319f,250f,200,45),""+Idioma.CadeadoL2);

			GUI.DrawTexture(new Rect(225,70,100,90),ptdfu); 
			GUI.DrawTexture(new Rect(375,60,100,90),ptdfd); 
			GUI.DrawTexture(new Rect(525,70,100,90),ptdft); 
			GUI.DrawTexture(new Rect(225,160,100,80),ptdfq); 
			GUI.DrawTexture(new Rect(370,160,100,80),ptdfc); 
			GUI.DrawTexture(new Rect(530,160,100,80),ptdfs); 
			
			// The same rule is shifted by six here, with slot thresholds from 7 to 12.
			if(trava == true) {

				if(LiberarItem.NivelPub < 7)
					GUI.DrawTexture(new Rect(225,70,100,90),Cadeado); 
				if(LiberarItem.NivelPub < 8)
					GUI.DrawTexture(new Rect(375,60,100,90),Cadeado); 
				if(LiberarItem.NivelPub < 9)
					GUI.DrawTexture(new Rect(525,70,100,90),Cadeado); 
				if(LiberarItem.NivelPub < 10)
					GUI.DrawTexture(new Rect(225,160,100,80),Cadeado); 
				if(LiberarItem.NivelPub < 11)
					GUI.DrawTexture(new Rect(370,160,100,80),Cadeado); 
				if(LiberarItem.NivelPub < 12)
					GUI.DrawTexture(new Rect(530,160,100,80),Cadeado); 
			}
		}


		//-------------TELA.VIP

		if(pagina == 5) {
			GUI.DrawTexture(new Rect(319f,250f,200,45),insentivo); 
			if(tempoCade <= 7)
				GUI.Label(new Rect(319f,250f,200,45),""+Idioma.CadeadoL1); 
			else
				GUI.Label(new Rect(319f,250f,200,45),""+Idioma.CadeadoL2);

			GUI.DrawTexture(new Rect(255,75,340,160),tvip); 
			// The whole banner is a button that opens an external store page through
			// Application.OpenURL.
			if(GUI.Button(new Rect(255,75,340,160),""+Idioma.maisjogos))
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

		} 

		//TELAPADRAO
		if(pagina != 5) {
			GUI.skin = menudois;
		GUI.Box(new Rect(200,50,450,200),"");
		}
		}
	}
}
