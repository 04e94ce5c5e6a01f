using UnityEngine;

/// <summary>
/// A 5 by 5 board of cubes counts down the level time; one cube turns grey every
/// tempoFaseInicial/25 seconds.
/// </summary>
public class quadroTempo : MonoBehaviour {
//  Variáveis tempo
GameObject[] cubosTempo = new GameObject[25];
public GameObject barraStatusPersonagem;
bool[] cubosAtivos = new bool[25]; 
public float tempoFaseInicial;
public int countCubosDesativados = 0;
public float countTempoDesativacao;
public float tempoDecrementoCubos = 0.0f;
public Color corCubo; 
public float tempoFase;
public float fatorTempo;
	
	void gerarCorCuboRandomica(bool tomCinza)
	{  
		float linear = 0;
		if (tomCinza)
		{
			linear = Random.value;
			corCubo.r = linear;
			corCubo.g = linear;
			corCubo.b = linear;
		}
		else 
		{
			corCubo.r = Random.value;
			corCubo.g = Random.value;
			corCubo.b = Random.value;
		}
		
	}

	void pegaCubosTempo()
	{
		for(int i=0; i<5; i++) 
		{ 
			for(int j=0; j<5; j++) 
			{
				// Cubes are named "cubo" plus the column then the row, both counting from 1.
				cubosTempo[j+i*5] = GameObject.Find("cubo"+(j+1)+(i+1));
				cubosTempo[j+i*5].renderer.material = new Material(Shader.Find("Diffuse"));
				cubosAtivos[j+i*5] = true;
				gerarCorCuboRandomica(false);
				cubosTempo[j+i*5].renderer.material.color = corCubo;
			}
		}
		
	}
	
	// Realiza a atualização visual dos cubos de acordo com o percurso do tempo
	void atualizarTempo()
	{ 
		if(tempoFase >= 0)
		{
			tempoFase = tempoFase - Time.deltaTime;
			countTempoDesativacao = countTempoDesativacao + Time.deltaTime;
	 	}  
		// Truncating both sides makes this true for a whole second, and on the very first frame
		// when both are 0.
		if((int) tempoDecrementoCubos == (int) countTempoDesativacao) 
		{
			cubosAtivos[countCubosDesativados] = false;
			countCubosDesativados++;
			countTempoDesativacao = 0; 
		}   
	} 
	
	void atualizaCubosTempo()
	{	
		for(int i=0; i<5; i++) 
		{ 
			for(int j=0; j<5; j++) 
			{
				if(!cubosAtivos[j+i*5])
				{
					// Grey marks a spent cube; the flag is set back to true so it is only
					// recoloured once.
					gerarCorCuboRandomica(true);
					cubosTempo[j+i*5].renderer.material.color = corCubo;
					cubosAtivos[j+i*5] = true;					
				}
			}
		}		
	}

	void atualizaRostoConformeTempo(int numeroImagens)
	 { 
		
		barraStatus scriptBarraStatus = barraStatusPersonagem.GetComponent<barraStatus>(); 
		
		// Integer division, so the result is whole: 10 cubes over 4 images gives 2.
		fatorTempo = countCubosDesativados/numeroImagens;
		
		// Quarters of the time: above 75 seconds of 100 left shows face 1, above 50 face 2, above
		// 25 face 3, and the rest face 4.
		if(tempoFase >= (tempoFaseInicial - tempoFaseInicial/4))
		{   
			scriptBarraStatus.setarImagemExibicao(1,true);
		} else {
				if(tempoFase >= (tempoFaseInicial - tempoFaseInicial/2))
				{  
					scriptBarraStatus.setarImagemExibicao(2,true);
				} 
				else {
						if(tempoFase >= (tempoFaseInicial - (tempoFaseInicial/4)*3))
						{  
							scriptBarraStatus.setarImagemExibicao(3,true);
						}
						else {
								if(tempoFase >=0)
								{  
									scriptBarraStatus.setarImagemExibicao(4,true);
								}
						}
				}		
		}
	}
	
	// Use this for initialization
	void Start () {
	// Pega os quadrado do quadro de tempo
	pegaCubosTempo();
	// Determina o tempo da fase em 100 segundos
	this.tempoFase = 100.0f;
	tempoFaseInicial = tempoFase;
	// Determina o tempo de decremento de cada cubo pelo tempo restante da fase atual no percorrer da fase
	this.tempoDecrementoCubos = tempoFaseInicial/25;
	barraStatusPersonagem = GameObject.Find("BarraStatus");
	}
	
	// Update is called once per frame
	void Update () { 
	
		// Faz a chamada da função atualizando estado ativo e tempo passado
		atualizarTempo();
		atualizaCubosTempo();
		atualizaRostoConformeTempo(4);
	}
}
