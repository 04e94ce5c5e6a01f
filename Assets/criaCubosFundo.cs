/*
 * Fills the menu background with a wall of unit cubes, one per tamanhoAresta-pixel cell of the
 * screen. Each cube is grey or coloured at random and shifted slightly in depth.
 */
using UnityEngine;

public class criaCubosFundo : MonoBehaviour {

  public Color corCubo; 
  public Vector3 posTela = new Vector3(0,0,0);
  /// <summary>
  /// Nothing here assigns it, so it stays 0 and every cube comes out grey.
  /// </summary>
  float quantidadeCores;

	void gerarCorCuboRandomica()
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
	
   void criarFundoMenu(int tamanhoAresta)
   { 
	  // At 1920 by 1080 pixels with an edge of 10 this gives 192 columns by 108 rows, or 20736
	  // cubes.
	  int larguraTela = Screen.width/tamanhoAresta;
	  int alturaTela = Screen.height/tamanhoAresta; 
	  GameObject[] cubos = new GameObject[larguraTela*alturaTela];
	  int indice = 0;
	  posTela.x = -100;
	  posTela.y = -5;
	  float zInicial = posTela.z;
   
	for(int i=0; i<alturaTela; i++) {
			
	  for(int j=0; j<larguraTela; j++){
	   // Pushes each cube up to about 0.83 units deeper, since 1 / 1.2 is about 0.83; z is then
	   // restored, so the offsets never add up.
	   posTela.z = posTela.z + (Random.value/1.2f);
	   indice = j + i*larguraTela;
	   cubos[indice] = GameObject.CreatePrimitive(PrimitiveType.Cube);
	   cubos[indice].renderer.material = new Material(Shader.Find("Diffuse"));
	   cubos[indice].transform.position = posTela;
	   gerarCorCuboRandomica();
	   cubos[indice].renderer.material.color = corCubo;
	   posTela.x = posTela.x + 1;
	   posTela.z = zInicial;
	  }
		 
	 posTela.x = -100;
	 posTela.y = posTela.y + 1;
		}

   }

	// Use this for initialization
	void Start () {
	criarFundoMenu(10);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
