using UnityEngine;
[System.Serializable]
public class LoadingGato : MonoBehaviour {

	// Use this for initialization
	public virtual void Start ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Application.LoadLevel("Inicio");
	}				
}
