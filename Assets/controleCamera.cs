using UnityEngine;

[System.Serializable]
public partial class controleCamera : MonoBehaviour {

	// Use this for initialization
	public controleCamera() {	//esse é o construtor da classe
		// Rotation speed in degrees per second per unit of mouse axis; partial class, so the field
		// is declared elsewhere.
		velocidadeRotacao = 15;
	}
	
	public virtual void  movimentaCamera (){
		//pega valor da movimentação do mouse
		//passa esse valor pra alguma do angulo de visão
		//Mouse X define rotacionamento horizontal da câmera e por isso altera o eixo y
		var rotacaoEixoY = transform.eulerAngles.y + Input.GetAxis("Mouse X") * velocidadeRotacao * Time.deltaTime;
		// eulerAngles returns a copy, so the changed vector must be assigned back; y is written
		// before x is read, so x sees the new yaw.
		var angulosY = transform.eulerAngles;
		angulosY.y = rotacaoEixoY;
		this.transform.eulerAngles = angulosY;
		
		//Mouse Y define a rotacionamento vertical da câmera e por isso altera o eixo x
		var rotacaoEixoX = transform.eulerAngles.x + Input.GetAxis("Mouse Y") * velocidadeRotacao * Time.deltaTime;
		var angulosX = transform.eulerAngles;
		angulosX.x = rotacaoEixoX;
		this.transform.eulerAngles = angulosX;
	}
	
	public virtual void  entraNovoJogo (){
		//sempre que alguém clicar com o botão esq do mouge a próxima fase roda
		if( Input.GetMouseButtonUp(0) ){
			// Fires on release, not press, and reloads on every release while this scene runs.
			Application.LoadLevel("fase01");
		}
	}
	
	public virtual void  pegaClickMenu (){

	}
	
	public virtual void Start () {
	
	}

	/// <summary>
	/// Camera turns first, then the click check; a release loads the level after this frame's turn.
	/// </summary>
	public virtual void  Update (){
		//movimentação da c
		movimentaCamera();

		//entrada do jogo
		entraNovoJogo();
	}
}
