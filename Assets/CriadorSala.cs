/*
 * Builds the room out of unit cubes when the scene starts. It adds a directional light, then four
 * walls, a floor and a ceiling, placing each cube one by one with its own Diffuse material. Start
 * fixes the room size. The share of coloured cubes grows with the phase number read from the scene
 * name, and every other cube is grey.
 */
using UnityEngine;

public class CriadorSala : MonoBehaviour {
	public int lCubos; // Respectivamente comprimento e altura da sala 
	public int cCubos; // Respectivamente comprimento e altura da sala 
	public Color corCubo;
	/// <summary>
	/// Percent chance, from 0 to 100, that a cube gets a random colour instead of a grey; 0 forces
	/// every cube to grey.
	/// </summary>
	public int quantidadeCores = 0;
	public Material matTranslucido;
	public int numerofase;
	public string nomeCena;
	
	private void criarLuzes(Vector3 posLuz)
	{
		GameObject luzGeral = new GameObject("Luz Geral");
		luzGeral.AddComponent<Light>();
		luzGeral.transform.position = posLuz;
		luzGeral.light.type=LightType.Directional;
	}
	
	private void inicializaTamanhoSalaRandom()
	{
		lCubos = (int) (Random.value * 50.0f);
		cCubos = (int)(Random.value * 50.0f);
	}
	
	private void inicializaTamanhoSala(int largura, int altura, int profundidade)
	{
		lCubos = largura;
		cCubos = altura; 
	} 

	
	/// <summary>
	/// Writes into corCubo instead of returning, so callers read corCubo right after the call. With
	/// quantidadeCores 20, a roll of 35.2 gives a grey; a roll of 12.7 gives three independent
	/// channels.
	/// </summary>
	private void gerarCorCuboRandomica()
	{
		float linear = 0;
		float valorRand = Random.value * 100;
		if((valorRand > quantidadeCores) || (quantidadeCores == 0)) 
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
	
	
	private void criarParedesLaterais(Vector3 posInicial)
	{
		GameObject[] cubos = new GameObject[lCubos*cCubos];
		int indice = 0;
	    
		for(int i=0; i<cCubos; i++) {
			
			for(int j=0; j<lCubos; j++){
				// Row-major index: with lCubos 60, row 2, column 5 lands at 5 + 2*60 = 125.
				indice = j + i*lCubos;
				cubos[indice] = GameObject.CreatePrimitive(PrimitiveType.Cube);
				cubos[indice].renderer.material = new Material(Shader.Find("Diffuse"));
				cubos[indice].transform.position = posInicial;
				gerarCorCuboRandomica();
				cubos[indice].renderer.material.color = corCubo;
				posInicial.x = posInicial.x + 1;
			}
		posInicial.x = 0;
		posInicial.y = posInicial.y + 1;
		}
		  
	}
	
	private void criarParedesFrontBack(Vector3 posInicial)
	{
 GameObject[] cubos = new GameObject[lCubos*cCubos];
    int indice = 0;
    
	for(int i=0; i<cCubos; i++) {
	
    	for(int j=0; j<lCubos; j++){
		indice = j + i*lCubos;
		cubos[indice] = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubos[indice].renderer.material = new Material(Shader.Find("Diffuse"));
		cubos[indice].transform.position = posInicial;
        gerarCorCuboRandomica();
		cubos[indice].renderer.material.color = corCubo;
        posInicial.z = posInicial.z + 1;
		}
	posInicial.z = 0;
	posInicial.y = posInicial.y + 1;
	}
	}
	
	private void criarChaoTeto(Vector3 posInicial)
	{
		GameObject[] cubos = new GameObject[lCubos*lCubos];
	    int indice = 0;
		for(int i=0; i<lCubos; i++) {
	
				for(int j=0; j<lCubos; j++){
				indice = j + i*lCubos;
				cubos[indice] = GameObject.CreatePrimitive(PrimitiveType.Cube);
				cubos[indice].renderer.material = new Material(Shader.Find("Diffuse"));
				cubos[indice].transform.position = posInicial;
				gerarCorCuboRandomica();
				cubos[indice].renderer.material.color = corCubo;
				posInicial.z = posInicial.z + 1;
				}
				posInicial.z = 0;
				posInicial.x = posInicial.x + 1;
		}	
	}
	
	
	/// <summary>
	/// All six surfaces start from the origin corner; with 60 by 40 this makes 4*60*40 + 2*60*60 =
	/// 16800 cubes.
	/// </summary>
	private void criarParedes(int qtdCores) { 
		
		quantidadeCores = qtdCores;

		
		// Parede Esquerda 
		criarParedesLaterais(new Vector3(0,0,0));
		
		// Parede Direita
		criarParedesLaterais(new Vector3(0,0,lCubos));
		
		
		// Parede Front
		criarParedesFrontBack(new Vector3(0,0,0));
		
		
		// Parede Back
		criarParedesFrontBack(new Vector3(lCubos,0,0)); 
		
		// Criação Chão e Teto
		criarChaoTeto(new Vector3(0,0,0));
		criarChaoTeto(new Vector3(0,cCubos,0));
	}
	
	
	// Use this for initialization
	void Start () {	
		  inicializaTamanhoSala(60,40,0);
		// Cria a luz
		this.criarLuzes(new Vector3(0,0,0));
		
		nomeCena = Application.loadedLevelName;  
		// The scene name must hold a whole number after its first four characters, as "fase03"
		// gives 3, or int.Parse throws and no walls are built.
		numerofase = int.Parse(nomeCena.Substring(4));
		
		// Phase 1 gives 0, so every cube is grey; phase 3 gives 20, about one cube in five
		// coloured; from phase 11 the value reaches 100 and every cube is coloured.
		criarParedes((numerofase - 1)*10); 
	}
	
	// Update is called once per frame
	void Update () { 
	  
	}
}
