/*
 * Keeps the player name in a static field, loading it from PlayerPrefs once and writing it back
 * every frame.
 */
using UnityEngine;

public class Nome_Usuario : MonoBehaviour {

	public static string NomeUsuario; 
	public string PNomeUsuario;
	
	void Start () {

		NomeUsuario = PlayerPrefs.GetString("NomeUsuario");
	
	}
	
	void Update () {

		PlayerPrefs.SetString("NomeUsuario",NomeUsuario);

		// Names shorter than two characters, including the empty string from a missing key, become
		// Anonimo.
		if(NomeUsuario.Length < 2)
			NomeUsuario = "Anonimo";

	}
}
