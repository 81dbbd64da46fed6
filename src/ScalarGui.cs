/*
 * Defines the 800x480 design resolution that every OnGUI here scales from, stretching GUI
 * coordinates to the current screen size.
 */
using UnityEngine;

public class ScalarGui : MonoBehaviour {


	public static float standardResolutionX = 800;
	public static float standardResolutionY = 480;


	
	
	void OnGUI() {

		GUI.matrix =  Matrix4x4.TRS(new Vector3(0, 0,0),Quaternion.identity, new Vector3(Screen.width/standardResolutionX,  Screen.height/standardResolutionY,1f));

	}
	

}
