using UnityEngine;

[System.Serializable]
public class GiroCubo : MonoBehaviour {
	
	public GiroCubo() {	//esse é o construtor da classe
	}
	
	//faz o objeto girar 
	public virtual void  giroInfinito (){
		// Ten degrees per second, frame-rate independent: at 60 fps each frame adds about 0.17
		// degrees.
		var rotacaoEixoY = transform.eulerAngles.y + 10 * Time.deltaTime;
		var angulos = transform.eulerAngles;
		angulos.y = rotacaoEixoY;
		this.transform.eulerAngles = angulos;
	}
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	public virtual void  Update (){
		giroInfinito();
	}
}
