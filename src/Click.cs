/*
 * Once the round has started, each tap over this object flips the shared lado flag between two
 * sides. The pet1, heli1, aheli1 and col1 group is shown and enabled for one side, and the pet2
 * group for the other. forca builds up a signed sideways push that Subir applies to its object
 * every frame. comecar.go gates both the taps and the per-frame updates.
 */
using System;
using UnityEngine;

[Serializable]
public class Click : MonoBehaviour
{
	public static bool lado;
	public static float forca;
	public GameObject pet1;
	public GameObject pet2;
	public GameObject col1;
	public GameObject col2;
	public GameObject heli1;
	public GameObject heli2;
	public GameObject aheli1;
	public GameObject aheli2;

	public void Start () {
		forca = 0;
		pet1.renderer.enabled = false;
		col1.collider.enabled = false;
		heli1.renderer.enabled = false;
		aheli1.renderer.enabled = false;
	}

	public void Update () {
		if(comecar.go == true){
			if(lado == true){
				// forca drifts half a unit per second toward the current side, so two seconds on
				// one side adds 1 on top of that tap's 0.3 kick.
				forca += Time.deltaTime/2;
				pet1.renderer.enabled = true;
				heli1.renderer.enabled = true;
				aheli1.renderer.enabled = true;
				col1.collider.enabled = true;
			}else{
				pet1.renderer.enabled = false;
				col1.collider.enabled = false;
				heli1.renderer.enabled = false;
				aheli1.renderer.enabled = false;
			}
			if(lado == false){
				forca -= Time.deltaTime/2;
				pet2.renderer.enabled = true;
				heli2.renderer.enabled = true;
				aheli2.renderer.enabled = true;
				col2.collider.enabled = true;
			}else{
				pet2.renderer.enabled = false;
				col2.collider.enabled = false;
				heli2.renderer.enabled = false;
				aheli2.renderer.enabled = false;
			}
		}
	}

	/// <summary>
	/// OnMouseOver runs every frame while the pointer is over this collider, but GetButtonDown is
	/// true only on the press frame, so each tap gives one flip and one 0.3 step.
	/// </summary>
	public void OnMouseOver () {
		if(comecar.go == true)
		if(lado == true){
			if (Input.GetButtonDown("Fire1")) {
			lado = false;
			forca -= 0.3f;
			}
		}else{
			if (Input.GetButtonDown("Fire1")) {
			lado = true;
			forca += 0.3f;
			}
		}
	}
	public GUISkin statusA;
	public void OnGUI () {

	}
}
