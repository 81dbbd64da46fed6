/*
 * Holds the game's interface text in three languages as static strings for other scripts to read.
 * Start loads the three language flags from PlayerPrefs. Update writes the flags back every frame
 * and refills every string from whichever flag is set. The flags are checked in the order
 * Portuguese, English, Spanish, so when several are true the later language's text wins. When none
 * is true, the strings keep their last values, or stay null if no language was ever applied.
 */
using UnityEngine;

[System.Serializable]
public class Idioma : MonoBehaviour
{
	/// <summary>
	/// Static, so any script can switch the language; the next Update applies the change.
	/// </summary>
	public static bool ingles = false;
	public static bool brasil = false;
	public static bool espanha = false;
	
	
	/// <summary>
	/// Every language branch of Update assigns each of these strings, so after an Update they hold
	/// the selected language's text.
	/// </summary>
	public static string CadeadoL1;
	public static string CadeadoL2;
	public static string eusou;
	public static string nome;
	public static string sair;
	public static string sim;
	public static string nao;
	public static string amanha;
	public static string maisjogos;
	public static string casa;
	public static string stress; 
	public static string relaxada;
	public static string breve;
	public static string loja;
	public static string aoDedo;
	public static string stfome;
	public static string Satisfeita;
	public static string Bem; 
	public static string Fome;
	public static string Faminta;
	public static string Morrendo;
	public static string bemvindoNovato;
	public static string bemvindo;
	public static string tbBemvindo;
	public static string pUpdates;
	public static string tbPaginaL1;
	public static string tbPaginaL2;
	public static string tbPaginaL3;
	public static string tbPaginaL4;
	public static string tbPaginaL5;
	
	//REGISTRAR
	public static string RGjaexiste;
	public static string RGbemvindo;
	public static string RGsemconexao;
	
	public static string sIdioma;
	public static string RGminimo;
	public static string RGmaximo;
	public static string RGdsnome;
	public static string AranhaCheia;
	public virtual void  Start ()
	{
		
		// This value is overwritten just below by the saved key; GetInt returns 0 for a missing
		// key, so on a first run all three flags end false.
		brasil = true;
		
		//estilo opt sem SET
		if(PlayerPrefs.GetInt("ingles") == 1)
			ingles = true;
		else
			ingles = false;
		
		//estilo opt sem SET
		if(PlayerPrefs.GetInt("brasil") == 1)
			brasil = true;
		else
			brasil = false;
		
		//estilo opt sem SET
		if(PlayerPrefs.GetInt("espanha") == 1)
			espanha = true;
		else
			espanha = false;
	}

	public virtual void  Update (){
		// Saves the flags every frame, so the choice survives a restart; 1 stands for true and 0
		// for false, which matches the checks in Start.
		PlayerPrefs.SetInt("ingles", (ingles ? 1:0));
		PlayerPrefs.SetInt("brasil", (brasil ? 1:0));
		PlayerPrefs.SetInt("espanha", (espanha ? 1:0));
		
		// The strings are rebuilt every frame, so those that embed Nome_Usuario.NomeUsuario or
		// SistemaNick.Login pick up a name set later. Example: after a name change, the next
		// Update rewrites bemvindo and RGbemvindo with the new name.
		if(brasil == true){
			CadeadoL1 = "Libere Chapeus";  
			CadeadoL2 = "Vendo Videos";
		eusou = "Eu Sou: ";
		nome = "Nome: ";
		sair = "Quer mesmo Sair? :'(";
		sim = "Sim";
		nao = "Nao";
		amanha = "amanha";
		maisjogos = "Outros Jogos Pets";
		casa = "Minha Casa";
		stress = "Estressada"; 
		relaxada = "Tranquila";
		breve = "Breve";
		loja = "Loja";
		stfome = "Fome: ";
		aoDedo = "Arraste o dedo, e solte sobre a tela";
		tbBemvindo = "Bem Vindo";
		Satisfeita = "Satisfeita";
		Bem = "Bem"; 
		Fome = "Fome";
		Faminta = "Faminta";
		Morrendo = "Morrendo";
		bemvindoNovato = "Ola jogador, seja bem vindo a fase BETA, todo dia sera atualizado e tera novidades, escolha um nome para seu cachorro e seu idioma para iniciar. ";
		bemvindo = "Ola "+Nome_Usuario.NomeUsuario+", Obrigado por voltar ao beta, ja atualizou? o jogo esta tendo novidades todos os dias... e se quiser nos ajudar... de uma nota para o game :D";
		pUpdates ="Proximos updates";
		tbPaginaL1 = "Comida basica";
		tbPaginaL2 = "Alimento Vivo";
		tbPaginaL3 = "Aranhas";
		tbPaginaL4 = "Aquarios";
		tbPaginaL5 = "Paredes";
		
		//Registrar
		RGdsnome = "Digite seu nome";
		RGjaexiste ="Ja existe: "+SistemaNick.Login;
		RGbemvindo = "Bem vindo, "+Nome_Usuario.NomeUsuario;
		RGsemconexao = "Sem Conexao";
		RGminimo = "no minimo 3 caracteres";
		RGmaximo = "maximo 8 caracteres";
		AranhaCheia = "Aranha esta Cheia";
		sIdioma = "Idioma";

		}
		// Runs after the Portuguese block, so it replaces that text when both flags are true.
		if (ingles == true) {
			CadeadoL1 = "Unlock Hats";  
			CadeadoL2 = "Watching Videos";
		eusou = "I am: ";
		nome = "Name: ";
		sair = "Exit?";
		sim = "Yes";
		nao = "No";
		amanha = "tomorrow";
		maisjogos = "More Games Pets";
		casa = "My Home";
		stress = "Stress"; 
		relaxada = "Relax";
		breve = "Soon";
		loja = "Shop"; 
		stfome = "Hunger: ";
		aoDedo = "Drag your finger on the screen and release";
		tbBemvindo = "Welcome";
		Satisfeita = "Satisfied";
		Bem = "Well";
		Fome = "Hunger";
		Faminta = "Hungry";
		Morrendo = "Dying";
		bemvindoNovato = "Hello player, welcome to Beta test! Updated every day always bringing new stuff. Choose a name for your dog and a language to start.";
		bemvindo = "Hello "+Nome_Usuario.NomeUsuario+", Thank you for playing the beta. The game is bringing new stuff every day,so update to keep up. If you want to help us even more rate the game at the google play store.";
		pUpdates ="Upcoming updates";
		tbPaginaL1 = "basic food";
		tbPaginaL2 = "live food";
		tbPaginaL3 = "Spiders";
		tbPaginaL4 = "Terrariums";
		tbPaginaL5 = "Walls";
			
			//Registrar
		RGdsnome = "type your name";
		RGjaexiste ="already exists: "+SistemaNick.Login;
		RGbemvindo = "Welcome, "+Nome_Usuario.NomeUsuario;
		RGsemconexao = "No Connection";
		RGminimo = "at least 3 characters";
		RGmaximo = "maximum 8 letters ";
		AranhaCheia = "Spider is full";
		sIdioma = "Language";
		}
		// Checked last, so it wins over the other two languages. Some strings here are the same as
		// the English ones.
		if (espanha == true) {
			CadeadoL1 = "Unlock Hats";  
			CadeadoL2 = "Watching Videos";
		eusou = "Soy: ";
		nome = "Nombre: ";
		sair = "Salir?";
		sim = "Si";
		nao = "No";
		amanha = "manana";
		maisjogos = "Otros juegos Pets";
		casa = "Vivienda";
		stress = "estres"; 
		relaxada = "Relajado";
		breve = "Breve";
		loja = "Shop";
		stfome = "Hambre: ";
		aoDedo = "Arrastre el dedo en la pantalla y suelte";
		tbBemvindo = "Bienvenido";
		Satisfeita = "satisfecho";
		Bem = "Bien"; 
		Fome = "Hambre";
		Faminta = "Hambriento";
		Morrendo = "Moribundo";
		bemvindoNovato = "Hola Jugador, bienvenido a fase BETA, cada día se actualizará  y tendrá actualizaciones, elegir un nombre para su perro y su idioma para empezar.";
		bemvindo = "Hola "+Nome_Usuario.NomeUsuario+" Gracias por volver a la beta, ya cargan? si quieres ayudame, ayúdenos con su comentario ";
		pUpdates ="Proximas actualizaciones";
		tbPaginaL1 = "Alimento Basico";
		tbPaginaL2 = "Comida viva";
		tbPaginaL3 = "Aranas";
		tbPaginaL4 = "Terrarios";
		tbPaginaL5 = "Paredes";
			//Registrar
		RGdsnome = "Escriba su nombre";
		RGjaexiste ="Ya existe: "+SistemaNick.Login;
		RGbemvindo = "Bienvenido, "+Nome_Usuario.NomeUsuario;
		RGsemconexao = "Sin conexion";
		RGminimo = "minimo de 3 caracteres";
		RGmaximo = "maximo 8 caracteres";
		AranhaCheia = "Spider es completa";
		sIdioma = "Idioma";

		}
	}
}
