using UnityEngine;

public class controlePersonagem : MonoBehaviour {

public float velocidade = 6.0f;
public float velocidadePulo = 3.0f;
public float gravidade = 5.0f;
public Vector3 anguloCamera = new Vector3(0.0f,0.0f,0.0f);
public float velocidadeRotacao = 60.0f;
public float pontuacao = 1000.0f;
public int idFase = 1;
private CharacterController controller;
private Vector3 moveDirection = Vector3.zero;
private float tempo;
private int numCubosBase;
public bool fimFase = false;
public bool terminouTempo = false;

public GameObject musica;
private GameObject criaBlocos;
private GameObject escada;
private GameObject quadroTempo;
private criadorBlocosEmpilhamento scriptBlocosEmpilhamento;
private quadroTempo scriptQuadroTempo;


	/// <summary>
	/// Input steers only when grounded; in the air the last horizontal velocity carries on while
	/// gravity pulls y down.
	/// </summary>
	void controleCaminhada() {
	    
		// Caso o jogador esteja tocando no chão
		// Implementa as condições para movimentação 
		controller = GetComponent<CharacterController>();
	  
		if (controller.isGrounded) {
					
					// Na caso do input ser um plano na superfície, é feito o calculo e movimenta o objeto pelos eixos x e z
					moveDirection = new Vector3(Input.GetAxis("Horizontal") , 0 , Input.GetAxis("Vertical"));
					// Transforma o plano em uma direção
					moveDirection = transform.TransformDirection(moveDirection);
					// Aplica sobre a direção a multiplicação da velocidade
					moveDirection *= velocidade;
					// Determina a ação caso o usuário pressione para pular
					if(Input.GetButton("Jump"))
					{
						moveDirection.y = velocidadePulo;
					}
		}
		// Aplica a gravidade caso o objeto não esteja tocando no chão
	    moveDirection.y -= gravidade * Time.deltaTime; 
		controller.Move(moveDirection * Time.deltaTime);
	}
	
	void controleRotacaoMouse() {
	
		// Calcula a movimentação no eixo y
		anguloCamera.y += Input.GetAxis("Mouse X") * velocidadeRotacao * Time.deltaTime;
		
		// Calcula a movimentação no eixo x
	    if(anguloCamera.x > -60 && anguloCamera.x < 60)
		{
			anguloCamera.x -= Input.GetAxis("Mouse Y") * velocidadeRotacao * Time.deltaTime;
		}
		else 
		{
			if(anguloCamera.x <= -60)
			{ 
			 anguloCamera.x = -59;
			}
			else
			{
			 if (anguloCamera.x >= 60)
			 { 
			  anguloCamera.x = 59;
			 }
			}
		}
		transform.eulerAngles = anguloCamera;
	}
	
	// Função auxiliar no carregamento de fases
	void vaiParaFase()
	{
	  // Debug keys F1 to F11 load "fase01" to "fase11" directly.
	  if(Input.GetKeyDown(KeyCode.F1))
		{
			Application.LoadLevel("fase01");
		}
		else { 
				if(Input.GetKeyDown(KeyCode.F2))
				{  
			       Debug.Log("Fase 2");	
					Application.LoadLevel("fase02");
				} 
				else {
					
					if(Input.GetKeyDown(KeyCode.F3))
					{
					    Application.LoadLevel("fase03");
					} 
					
					else {
						if(Input.GetKeyDown(KeyCode.F4))
						{
					        Application.LoadLevel("fase04");
						}
						else { 
							if(Input.GetKeyDown(KeyCode.F5))
							{
								Application.LoadLevel("fase05");
							}
							else {
								if(Input.GetKeyDown(KeyCode.F6))
								{ 
									Application.LoadLevel("fase06");
								}
								else { 
									if(Input.GetKeyDown(KeyCode.F7))
									{ 
										Application.LoadLevel("fase07");
									}  
									else {
										if(Input.GetKeyDown(KeyCode.F8))
										{
											Application.LoadLevel("fase08");
										}
										else { 
												if(Input.GetKeyDown(KeyCode.F9))
												{ 
													Application.LoadLevel("fase09");
												}  
												else {
													if(Input.GetKeyDown(KeyCode.F10))
													{
														Application.LoadLevel("fase10");
													} 
													else { 
														if(Input.GetKeyDown(KeyCode.F11))
														{ 
															Application.LoadLevel("fase11");
														}
													}
												}
										}
									}
								}
							}
						} 
					        }
						}
					} 
	} 
	
	
	/// <summary>
	/// Score drains 3 per second once the timer has started and until the level ends.
	/// </summary>
	void controlePontuacao()
	{
		// Desconta 3 pixels por segundo pontuação enquanto o cubo ainda não foi encaixado no nível de cima
		if(tempo < scriptQuadroTempo.tempoFaseInicial && fimFase == false)
		{
			    pontuacao = pontuacao - 3.0f * Time.deltaTime;
		}
		
		// Recompensa o jogador com 100 pontos por bloco encaixado no nível de cima
		if(numCubosBase != scriptBlocosEmpilhamento.countCubosBase) 
		{
			pontuacao = pontuacao + (scriptBlocosEmpilhamento.countCubosBase - numCubosBase)*100;
			numCubosBase = scriptBlocosEmpilhamento.countCubosBase;
		}
	} 
   
	

	// Use this for initialization
	void Start () {
	criaBlocos = GameObject.Find("Sala");
	scriptBlocosEmpilhamento = criaBlocos.GetComponent<criadorBlocosEmpilhamento>(); 
	escada = GameObject.Find("ESCADA");
	quadroTempo = GameObject.Find("planoFundo");
	scriptQuadroTempo = quadroTempo.GetComponent<quadroTempo>();
	}
	
	// Update is called once per frame
	void Update () {
	    controleCaminhada();
		controleRotacaoMouse();
		vaiParaFase();
		if(terminouTempo == false)
		{
			controlePontuacao();
		}
		
		// tempo is read after scoring, so controlePontuacao sees the value from the previous
		// frame.
		tempo = scriptQuadroTempo.tempoFase; 
		// The fourth cube on the base moves the staircase into place and lowers the music.
		if(scriptBlocosEmpilhamento.countCubosBase == 4)
		{
			escada.transform.position = new Vector3(30f, 10f, 45f);
		 	musica.audio.volume = 0.2f;
			 
		}
		
		if(tempo <=0)
		{
		  terminouTempo = true;
		} 
		
	}
	
	// Exibe a pontuação e realizar tarefas de acordo com o tempo
	void OnGUI()
	{
		GUI.TextArea(new Rect(10,20,200,25), "Pixels Recuperados: " + pontuacao);
		// Levels cleared is the scene number minus one; "fase03" shows 2.
		GUI.TextArea(new Rect(10,50,200,25), "Monitores Salvos: " + (int.Parse(Application.loadedLevelName.Substring(4))-1));
		
		if(terminouTempo == true)
		{
			GUI.TextArea(new Rect(Screen.width/2 -90,Screen.height/2 + 20 , 90, 20), "GAME OVER");
			if (GUI.Button(new Rect(Screen.width/2 -90, Screen.height/2 +50, 90, 20), "REINICIAR"))
			{
				// idFase is 1 unless set on arrival, so a restart loads "fase01", not the current
				// scene.
				Application.LoadLevel("fase"+idFase.ToString("00"));
			}
		}
		
	}
}
