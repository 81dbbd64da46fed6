/*
 * Holds the pet's chosen species, ribbon and hat as static integers, loads them from PlayerPrefs
 * at start and writes them back on every frame. Each Update applies them: the species picks the
 * pet mesh's texture, and the ribbon and hat values show the one matching object in each group and
 * hide the rest. Because the fields are static, other classes can change a choice, and the next
 * Update saves and shows it.
 */
using UnityEngine;

[System.Serializable]
public class compraveis : MonoBehaviour {
	
	/// <summary>
	/// Static and not serialized, so every instance and any other class share one value per choice,
	/// and the inspector never overwrites it.
	/// </summary>
	[System.NonSerialized]
	static public int especie;
	[System.NonSerialized]
	static public int chapeu;
	[System.NonSerialized]
	static public int laco;
	
	
	
	/// <summary>
	/// Textures for species 1 to 6; any other value leaves the mesh's current texture unchanged.
	/// </summary>
	public Texture2D Eum;
	public Texture2D Edois;
	public Texture2D Etres;
	public Texture2D Equatro;
	public Texture2D Ecinco;
	public Texture2D Eseis;
	
	public GameObject Lum;
	public GameObject Ldois;
	public GameObject Ltres;
	public GameObject Lquatro;
	public GameObject Lcinco;
	public GameObject Lseis;
	
	public GameObject PetMesh;
	
	public GameObject Cum;
	public GameObject Cdois;
	public GameObject Ctres;
	public GameObject Cquatro;
	public GameObject Ccinco;
	public GameObject Cseis;
	public GameObject Csete;
	public GameObject Coito;
	public GameObject Cnove;
	public GameObject Cdez;
	public GameObject Conze;
	public GameObject Cdoze;

	
	
	


	
	
public virtual void Start() {
	// GetInt returns 0 for a missing key, so on a first run no ribbon or hat is shown and the
	// texture stays as set in the scene.
	especie=PlayerPrefs.GetInt("especie");
	chapeu=PlayerPrefs.GetInt("chapeu");
	laco=PlayerPrefs.GetInt("laco");
	
	
	
	
	}

public virtual void Update () {

	// Saved every frame, not only when a value changes, so a change made by another class persists
	// without any extra call.
	PlayerPrefs.SetInt("especie",especie);
	PlayerPrefs.SetInt("chapeu",chapeu);
	PlayerPrefs.SetInt("laco",laco);
	
	
	
	
	
	
	// For example especie 3 assigns Etres; the checks are independent, so at most one applies.
	if(especie==1){PetMesh.renderer.material.mainTexture = Eum;}
	if(especie==2){PetMesh.renderer.material.mainTexture = Edois;}
	if(especie==3){PetMesh.renderer.material.mainTexture = Etres;}
	if(especie==4){PetMesh.renderer.material.mainTexture = Equatro;}
	if(especie==5){PetMesh.renderer.material.mainTexture = Ecinco;}
	if(especie==6){PetMesh.renderer.material.mainTexture = Eseis;}
	
	
	
	// Each ribbon is visible only when laco equals its number, so at most one shows and 0 hides
	// them all.
	if(laco==1){Lum.renderer.enabled=true;}else{Lum.renderer.enabled=false;}
	if(laco==2){Ldois.renderer.enabled=true;}else{Ldois.renderer.enabled=false;}
	if(laco==3){Ltres.renderer.enabled=true;}else{Ltres.renderer.enabled=false;}
	// Ribbon 4 is also hidden while IA_gato.comendo is true, even when it is the chosen one.
	if(laco==4 && !IA_gato.comendo){Lquatro.renderer.enabled=true;}else{Lquatro.renderer.enabled=false;}
	if(laco==5){Lcinco.renderer.enabled=true;}else{Lcinco.renderer.enabled=false;}
	if(laco==6){Lseis.renderer.enabled=true;}else{Lseis.renderer.enabled=false;}
	
	// Hats 1 to 12 follow the same rule, with values outside that range hiding every hat.
	if(chapeu==1){Cum.renderer.enabled=true;}else{Cum.renderer.enabled=false;}
	if(chapeu==2){Cdois.renderer.enabled=true;}else{Cdois.renderer.enabled=false;}
	if(chapeu==3){Ctres.renderer.enabled=true;}else{Ctres.renderer.enabled=false;}
	if(chapeu==4){Cquatro.renderer.enabled=true;}else{Cquatro.renderer.enabled=false;}
	if(chapeu==5){Ccinco.renderer.enabled=true;}else{Ccinco.renderer.enabled=false;}
	if(chapeu==6){Cseis.renderer.enabled=true;}else{Cseis.renderer.enabled=false;}
	if(chapeu==7){Csete.renderer.enabled=true;}else{Csete.renderer.enabled=false;}
	if(chapeu==8){Coito.renderer.enabled=true;}else{Coito.renderer.enabled=false;}
	if(chapeu==9){Cnove.renderer.enabled=true;}else{Cnove.renderer.enabled=false;}
	if(chapeu==10){Cdez.renderer.enabled=true;}else{Cdez.renderer.enabled=false;}
	if(chapeu==11){Conze.renderer.enabled=true;}else{Conze.renderer.enabled=false;}
	if(chapeu==12){Cdoze.renderer.enabled=true;}else{Cdoze.renderer.enabled=false;}
}	
		
	//ESSENCIAL
	public virtual void Main () {	
		
	}
}
