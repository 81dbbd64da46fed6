/*
 * Runs the welcome panel, short notification pop-ups and the exit confirmation, all driven by
 * static flags that other scripts set. The welcome text differs for a player still named "Anonimo"
 * by Nome_Usuario, and only named players get a store button and an Escape close. A pop-up stays
 * up for four seconds of repainted frames, after which several flags are reset. Escape always
 * closes the shop and status screens and asks whether to quit.
 */
using UnityEngine;

public class PopAppGato : MonoBehaviour {
	
	public GUISkin bemvindoS1;
	public GUISkin bemvindoS;
	public GUISkin sairS;
	public bool sair;
	public static bool bemvindo;
	public static bool mudarnome;
	
	public float popapptempo;
	public static bool popapp;
	public static bool nomeExi;
	public static bool nomeNExi;
	public static bool conexao;
	public static bool mDois;
	public static bool mOito;
	public static bool satisfeita;

	void Start () {
	
			Screen.orientation = ScreenOrientation.Landscape; 		
		popapptempo = 4f;
		bemvindo = true;
		mudarnome = false;

	}
	
	void Update () {

		// This keyboard shortcut dismisses the welcome panel. It also works for Anonimo players,
		// whose panel has no Escape close.
		if(Input.GetKeyDown("w"))
			bemvindo = false;

	}

	void  OnGUI (){
		GUI.matrix =  Matrix4x4.TRS(new Vector3(0, 0,0),Quaternion.identity, new Vector3(Screen.width/ScalarGui.standardResolutionX,  Screen.height/ScalarGui.standardResolutionY,1f));


		GUI.skin = bemvindoS;

		if(bemvindo == true && Nome_Usuario.NomeUsuario == "Anonimo") {
			GUI.Box(new Rect(220, 50, 350, 350),""+Idioma.tbBemvindo);
			GUI.Label(new Rect(270, 125, 260, 330),""+Idioma.bemvindoNovato);
			GUI.Label(new Rect(265, 250, 270, 330),"Ol * "+Idioma.pUpdates);
			GUI.Label(new Rect(265, 280, 270, 330),"Ol *    ");
			GUI.Label(new Rect(265, 310, 270, 330),"Ol *    ");
			GUI.Label(new Rect(265, 340, 270, 330),"Ol *    ");
		}
		
		if(bemvindo == true && Nome_Usuario.NomeUsuario != "Anonimo"){
			GUI.skin = bemvindoS1;
		if(GUI.Button(new Rect(410,280,100,80),""))
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
			
			GUI.skin = bemvindoS;
			GUI.Box(new Rect(220, 50, 350, 400),""+Idioma.tbBemvindo);
			GUI.Label(new Rect(270, 125, 260, 330),""+Idioma.bemvindo);
			GUI.Label(new Rect(265, 250, 270, 330),"Ol * "+Idioma.pUpdates);
			GUI.Label(new Rect(265, 280, 270, 330),"Ol *      ");
			GUI.Label(new Rect(265, 310, 270, 330),"Ol *      ");
			GUI.Label(new Rect(265, 340, 270, 330),"Ol *      ");
		}
		
		// OnGUI runs several times per frame, so counting only on Repaint subtracts deltaTime once
		// per frame.
		if(popapp == true && Event.current.type == EventType.Repaint)
			popapptempo -= Time.deltaTime;
		
		// nomeExi, nomeNExi, mOito and mDois are not reset here, so they stay set for the next
		// pop-up.
		if(popapptempo <= 0) {
			popapptempo = 4f;
			popapp = false;
			conexao = false;
			satisfeita = false;
		}
		
		
		//POPAPPa!
		
		if(popapp == true) {
			GUI.skin = bemvindoS1;
			if(nomeExi == true){
				GUI.Box(new Rect(0,145,150,60),"");
				GUI.Label(new Rect(10,145,145,60),""+Idioma.RGjaexiste);
			}
			
			if(nomeNExi == true){
				GUI.Box(new Rect(0,145,150,60),"");
				GUI.Label(new Rect(10,145,145,60),""+Idioma.RGbemvindo);
				bemvindo = false;
			}
			
			if(conexao == true){
				GUI.Box(new Rect(0,145,150,60),"");
				GUI.Label(new Rect(10,145,145,60),""+Idioma.RGsemconexao);
				bemvindo = false;
			}
			
			// If both flags are set, mOito wins and clears mDois, so the minimum message never
			// shows alongside the maximum one.
			if(mOito == true){
				GUI.Box(new Rect(0,145,150,60),"");
				GUI.Label(new Rect(10,145,145,60),""+Idioma.RGmaximo);
				mDois = false;
			}
			
			
			if(mDois == true){
				GUI.Box(new Rect(0,145,150,60),"");
				GUI.Label(new Rect(10,145,145,60),""+Idioma.RGminimo);
				mOito = false;
			}
		}
		
		if(sair == true) {
		GUI.skin = sairS;
			GUI.Box(new Rect(150, 140, 500, 150),"");
			GUI.Label(new Rect(320, 160,160,60),""+Idioma.sair);
			if(GUI.Button(new Rect(180,190,150,60),""+Idioma.sim))
				Application.Quit();

			if(GUI.Button(new Rect(475,190,150,60),""+Idioma.nao))
				sair = false;


		}

			// This runs before the handler below, so one Escape press both closes the welcome
			// panel and opens the quit dialog.
			if(sair == false)
				if(bemvindo == true && Nome_Usuario.NomeUsuario != "Anonimo")
					if(Input.GetKeyDown(KeyCode.Escape)) 
						bemvindo = false;

			if(Input.GetKeyDown(KeyCode.Escape)) {
				Loja.loja = false;
				Status.status = false;

				sair = true;
		}


		if(Status.status == true)
		if(mudarnome == false)
		if(GUI.Button(new Rect((ScalarGui.standardResolutionX/2)-241,(ScalarGui.standardResolutionY/2)-160,25,25),"-")) {
			bemvindo = true;
			SistemaNick.Registrando = true;
			mudarnome = true;
			
			
		}


	}


}
