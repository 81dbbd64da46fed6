/*
 * Draws the name-entry interface and keeps a short click timer. The "-" button appears only for
 * the "Anonimo" name while the status panel is closed, and it opens registration by setting
 * Registrando and PopAppGato.bemvindo. A text field and Confirm then copy Login into
 * Nome_Usuario.NomeUsuario and set PopAppGato flags. A close button clears the flags once a name
 * exists. At the end of each OnGUI pass, Registrando is reset to match PopAppGato.bemvindo.
 */
using UnityEngine;

[System.Serializable]
public class SistemaNick : MonoBehaviour {
	
	public string Senha;
	
	[System.NonSerialized]
	public static string Login;
	public string Nome;
	public string Men;
	public bool conexao=false;
	public bool clickconexao=false;
	/// <summary>
	/// Counts down only while clickconexao is true; at zero or below it resets to 1 and
	/// clickconexao clears, so the default 0 becomes 1 on the first Update.
	/// </summary>
	public float tempoconexao;
	public GUISkin Skin;
	public GUISkin Xsair;
	
	public System.Type igual = typeof(string);
	public string Host = "http://pets.example/";
	public string PHPLogin = "login.php";
	public string PHPRegistro = "registrocat.php";
	public string[] Texto;
	[System.NonSerialized]
	static public bool Registrando;
	public bool Logou=false;
	
	public virtual void Update(){
		if(clickconexao==true && tempoconexao>=0){tempoconexao-=Time.deltaTime;}
		if(tempoconexao<=0)
			{
			clickconexao=false;
			tempoconexao=1;
			}
		// Checked in order, so if several language flags are true the last one, espanha, decides
		// Nome.
		if(Idioma.ingles==true){Nome="Us";}
		if(Idioma.brasil==true){Nome="Br";}
		if(Idioma.espanha==true){Nome="Es";}
		Senha="V_0.3,Beta";
		
		
	}	
	
	public virtual void OnGUI(){
	
	// Rectangles below use ScalarGui's reference resolution and are scaled by the
	// screen-to-reference ratio on each axis.
	GUI.matrix = Matrix4x4.TRS ( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width/ScalarGui.standardResolutionX, Screen.height/ScalarGui.standardResolutionY, 1));


	// && binds tighter than ||, so both branches need Registrando and bemvindo, plus either the
	// "Anonimo" name or mudarnome.
	if(Registrando==true && PopAppGato.bemvindo==true && Nome_Usuario.NomeUsuario=="Anonimo" || Registrando==true && PopAppGato.bemvindo==true && PopAppGato.mudarnome==true)
	{
		GUI.skin=Skin;
		GUI.Box(new Rect(ScalarGui.standardResolutionX/2-130,ScalarGui.standardResolutionY/2+125,150,30),"");
		GUI.Label(new Rect(ScalarGui.standardResolutionX/2-105,ScalarGui.standardResolutionY/2+130,150,230),Idioma.RGdsnome);
		// Adding to "" turns a null Login into an empty string for the first frame.
		Login=GUI.TextField(new Rect(ScalarGui.standardResolutionX/2-130,ScalarGui.standardResolutionY/2+150,150,30),""+Login);
	
	if(GUI.Button(new Rect(ScalarGui.standardResolutionX/2+35,ScalarGui.standardResolutionY/2+125,80,50),"Confirm")){
	  PopAppGato.nomeNExi=true;
	  PopAppGato.nomeExi=false;
	  PopAppGato.popapp=true;
	  // An empty Login is copied as it is; the name then differs from "Anonimo", so the "-"
	  // register button stops appearing.
	  Nome_Usuario.NomeUsuario=Login;
	  PopAppGato.mudarnome=false;
	  
	}

	}
			
	if(Nome_Usuario.NomeUsuario=="Anonimo" && !Registrando && !Status.status){
		GUI.skin=Skin;
				if(GUI.Button(new Rect(ScalarGui.standardResolutionX/2-280,ScalarGui.standardResolutionY/2-240,50,50),"-")){
				Registrando=true;
				PopAppGato.bemvindo=true;
				
	
	  }
	  }
	  
	  //NOME
	  GUI.skin=Xsair;
	  // Shown only after a real name is set; clearing bemvindo here also clears Registrando
	  // through the sync below.
	  if(Registrando==true && Nome_Usuario.NomeUsuario!="Anonimo"){
	  if(GUI.Button(new Rect(ScalarGui.standardResolutionX/2+150,ScalarGui.standardResolutionY/2-170,50,50),"-")){
	  Registrando=false;
	  PopAppGato.bemvindo=false;
	  PopAppGato.mudarnome=false;
	  }}
	  
	  
	  // Overrides every earlier assignment to Registrando in this pass, so only changes to
	  // bemvindo last.
	  if(PopAppGato.bemvindo==true){Registrando = true;}else{Registrando = false;}
	  
	  //MEN
	 
	 GUILayout.BeginArea(new Rect(ScalarGui.standardResolutionX/2-380,ScalarGui.standardResolutionY/2-215,300,400));
	 // Men is shown as a plain layout label; an empty string draws nothing.
	 GUILayout.Label(Men);
	 GUILayout.EndArea();
	}
	
	public virtual void EfetuaRegistro(string login, string senha, string nome) {
		
	}
		
	public virtual void Main () {	
		
	}
	
	
}
