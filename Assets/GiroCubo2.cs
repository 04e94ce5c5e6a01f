using UnityEngine;

[System.Serializable]
public class GiroCubo2 : MonoBehaviour {
	
	public GiroCubo2() {	//esse é o construtor da classe
	}
	
	//faz o objeto girar 
	public virtual void  giroInfinito (){
		// Thirteen degrees per second, the fastest cube: a full turn takes about 28 seconds.
		var rotacaoEixoY = transform.eulerAngles.y + 13 * Time.deltaTime;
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
