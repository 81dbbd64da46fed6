/*
 * Draws the status corner: a toggle that opens a panel with the name, the hunger value, an
 * editable "about" text and a language picker. The "about" text is loaded from PlayerPrefs on
 * start and saved on every Update. Update also defaults the language to English and runs a vote
 * timer whose value picks between two button skins. Anonymous users on the welcome screen get
 * their own language buttons.
 */
using UnityEngine;

[System.Serializable]
public class Status : MonoBehaviour {
	
	public string vida;
	
	
	/// <summary>
	/// Static so SistemaNick can hide its register button while this panel is open.
	/// </summary>
	[System.NonSerialized]

	static public bool status=false;
	
	public GUISkin statusA;
	public GUISkin statusN;
	public GUISkin vidro;
	public GUISkin votar;
	public GUISkin votar1;
	/// <summary>
	/// Counts from 35 down; at 18 or more the votar skin is used, below it votar1, for example 20
	/// gives votar and 10 gives votar1.
	/// </summary>
	public float votartempo;
	
	public bool idiomas;
	public GUISkin bandeiraB;
	public GUISkin bandeiraI;
	public GUISkin bandeiraE;
	
	public string sobre;
	
public virtual void Start(){
		status=false;
		
		// Returns an empty string when the key is missing.
		sobre = PlayerPrefs.GetString("sobre");
		
		
		
	
}	
		
public virtual void Update(){
		
	PlayerPrefs.SetString("sobre",sobre);
	
	

	// When no language flag is set, English is chosen so the Idioma texts have a language.
	if(Idioma.ingles==false && Idioma.brasil==false && Idioma.espanha==false){Idioma.ingles=true;}
	
	
	
	// Runs only on the welcome screen for a named user; the reset below also turns the default 0
	// into 35 on the first Update.
	if(votartempo>0 && PopAppGato.bemvindo==true && Nome_Usuario.NomeUsuario!="Anonimo")
	votartempo=votartempo-Time.deltaTime;
	
	if(votartempo<=0)
	votartempo=35;
	
	}

public virtual void OnGUI(){
	
	
	GUI.matrix = Matrix4x4.TRS ( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width/ScalarGui.standardResolutionX, Screen.height/ScalarGui.standardResolutionY, 1));
	
	
	if(PopAppGato.bemvindo==true && Nome_Usuario.NomeUsuario!="Anonimo"){
		
	//VOTAR
			
			if(votartempo>=18)
			GUI.skin=votar;
			
			if(votartempo<18)
			GUI.skin=votar1;
			
				if(GUI.Button(new Rect(410,280,100,80),""))
				{
				}
	}
	//VOTAR
	
	
	if(!PopAppGato.bemvindo) 
	{
				GUI.skin=statusA;
				
			if(!status)
			{
				GUI.skin=statusN; //NOME
				GUI.Label(new Rect(2,10,120,120),""+Idioma.nome+Nome_Usuario.NomeUsuario);
					
					// Opening the panel also closes the shop via Loja.loja.
					if(GUI.Button(new Rect(0,0,120,50),""))
					{
						status=true;
						Loja.loja=false;
					}
			
			}
			
			if(status==true)
			{
				GUI.skin=statusN; //NOME
				GUI.Label(new Rect(2,0,120,120),""+Idioma.nome);
				GUI.Label(new Rect(43,15,120,120),""+Nome_Usuario.NomeUsuario);
				
					if(GUI.Button(new Rect(0,0,120,50),""))
						{
							status=false;
						}
				
			}
	
	//ABERTO
	
	
	if(status==true)
	{
		GUI.Box(new Rect(20,50,220,260),"*Status*");
		GUI.Label(new Rect(45,60,220,260),""+Idioma.nome+Nome_Usuario.NomeUsuario);
		GUI.Label(new Rect(45,100,220,260),"Level: "+Idioma.breve);
		GUI.Label(new Rect(45,125,220,260),""+Idioma.stfome+vida+Idioma.breve);
		
		GUI.Label(new Rect(45,150,220,260),"");
		
		GUI.Label(new Rect(45,175,220,260),"accelerometer:"+Idioma.breve);
		
		GUI.Label(new Rect(45,200,220,260),""+Idioma.eusou+"");
		
		// The concatenation keeps TextArea from receiving null; edits are saved by the next
		// Update.
		sobre=GUI.TextArea(new Rect(23,215,210,80),""+sobre);
		
		
		// Opens the three flag buttons below; each one sets its own Idioma flag, clears the other
		// two and closes the picker, so one language stays active.
		if(GUI.Button(new Rect(40,295,100,50),""+Idioma.sIdioma))
		{
			idiomas=true;
		
		}
		
		// Shows the current language's flag; its click result is ignored.
		if(Idioma.ingles==true){
		GUI.skin=bandeiraI;
		GUI.Button(new Rect(150,295,60,60),"");}
		
		if(Idioma.brasil==true){
		GUI.skin=bandeiraB;
		GUI.Button(new Rect(150,295,60,60),"");}
		
		if(Idioma.espanha==true){
		GUI.skin=bandeiraE;
		GUI.Button(new Rect(150,295,60,60),"");}
		
		if(idiomas==true)
		{

			GUI.skin=bandeiraI;
		if(GUI.Button(new Rect(250,60,60,60),""))
		{	
	
			Idioma.ingles=true;
			Idioma.espanha=false;
			Idioma.brasil=false;
			idiomas=false;	
			
					
		}
		
			GUI.skin=bandeiraB;
		if(GUI.Button(new Rect(250,140,60,60),""))
		{
	
			Idioma.brasil=true;
			Idioma.espanha=false;
			Idioma.ingles=false;
			idiomas=false;
			
		}
		
			GUI.skin=bandeiraE;
		if(GUI.Button(new Rect(250,225,60,60),""))
		{
	
			Idioma.espanha=true;
			Idioma.ingles=false;
			Idioma.brasil=false;
			idiomas=false;
			
		}

		}
		
	
		
	}
	
	//ABERTO
	  
}	
		
		// Same exclusive language choice for anonymous users on the welcome screen, without a
		// picker to open or close.
		if(PopAppGato.bemvindo==true  && Nome_Usuario.NomeUsuario=="Anonimo")
		{
							
					GUI.skin=bandeiraI;
							if(GUI.Button(new Rect(560,90,60,60),""))
							{
							Idioma.ingles=true;
							Idioma.espanha=false;
							Idioma.brasil=false;
							}
							
					GUI.skin=bandeiraB;
							if(GUI.Button(new Rect(560,170,60,60),""))
							{
							Idioma.brasil=true;
							Idioma.espanha=false;
							Idioma.ingles=false;
							}
					
					GUI.skin=bandeiraE;		
							if(GUI.Button(new Rect(560,255,60,60),""))
							{
							Idioma.espanha=true;
							Idioma.ingles=false;
							Idioma.brasil=false;
							}
		
		}
}
		  
	//ESSENCIAL
	public virtual void Main () {	
	
	}
	
	
}
