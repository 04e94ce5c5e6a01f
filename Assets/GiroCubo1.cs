using UnityEngine;

[System.Serializable]
public class GiroCubo1 : MonoBehaviour {
	
	public GiroCubo1() {	//esse é o construtor da classe
	}
	
	//faz o objeto girar 
	public virtual void  giroInfinito (){
		// Seven degrees per second, the slowest cube: a full turn takes about 51 seconds.
		var rotacaoEixoY = transform.eulerAngles.y + 7 * Time.deltaTime;		//alterar a velocidade aqui é mais garantido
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
