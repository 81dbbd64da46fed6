/*
 * Places the ball at a fixed rest position on start. Once IA_gato.brincarB has been true and then
 * turns false, it counts down two seconds and moves the ball back.
 */
using UnityEngine;

[System.Serializable]
public class posicaoBola : MonoBehaviour {

/// <summary>
/// True while the ball is at rest; cleared when play begins so the countdown can run.
/// </summary>
public bool bolainicio;

/// <summary>
/// Static, so all instances share one timer.
/// </summary>
[System.NonSerialized]
static public float tempo;

public virtual void Start () {
	tempo=2;
	bolainicio=true;
	transform.position=new Vector3(-0.4146771f,transform.position.y,transform.position.z);
	transform.position=new Vector3(transform.position.x,0.4f,transform.position.z);//0.4
	transform.position=new Vector3(transform.position.x,transform.position.y,0.3258123f);
	
}
public virtual void Update(){}
		
public virtual void FixedUpdate () {
		
		if(IA_gato.brincarB==true){bolainicio=false;}
		
		// Inside FixedUpdate, Time.deltaTime gives the fixed step, so two seconds pass whatever
		// the frame rate.
		if(!IA_gato.brincarB && !bolainicio){tempo-=Time.deltaTime;}
		if(tempo<=0)
		{
		transform.position=new Vector3(-0.4146771f,transform.position.y,transform.position.z);
		// The reset height is lower than the 0.4 used at start.
		transform.position=new Vector3(transform.position.x,0.2248028f,transform.position.z);
		transform.position=new Vector3(transform.position.x,transform.position.y,0.3258123f);	
		tempo=2;
		bolainicio=true;
		}
	}

public virtual void OnGUI(){}		
	
	//essencial
	public virtual void Main () {	
	
	}
	
	}
