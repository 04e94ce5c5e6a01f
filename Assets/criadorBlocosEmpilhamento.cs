using UnityEngine;

/// <summary>
/// Scatters 25 loose cubes over a 50 by 50 area and places the red base where they are stacked.
/// </summary>
public class criadorBlocosEmpilhamento : MonoBehaviour {
 public Color corCubo;
 private Vector3 posCubo;
 private int indiceCubo;
 private int numeroCubos = 25;
 private int larguraSala = 50;
 private int comprimentoSala = 50;
 public float posXBase;
 public float posZBase;
 public float posYBase = 2;
 public int countCubosBase = 0;
 public GameObject particulasBase;
 public GameObject luzBase;
 public Material matTrialRenderer;
 
 	void gerarCorCuboRandomica(bool tomDeCinza)
	{
		if (tomDeCinza)
		{
			float linear = Random.value;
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
 	
	void criarCubo()
	{
		// The array is local and rebuilt on each call, so only the slot at indiceCubo is ever
		// filled; the cubes are reached by their name "CuboPilha".
		GameObject[] cubos = new GameObject[numeroCubos];

		cubos[indiceCubo] = GameObject.CreatePrimitive(PrimitiveType.Cube);
		// agarraCuboPilha recognises a grabbable cube by this exact name.
		cubos[indiceCubo].name = "CuboPilha";
		cubos[indiceCubo].renderer.material = new Material(Shader.Find("Diffuse"));
		cubos[indiceCubo].transform.localScale = new Vector3(2,2,2);
		cubos[indiceCubo].AddComponent<Rigidbody>();
		
		// Calcula posições aleatórias na tela utilizando Random
		posCubo.x = Random.value * larguraSala;
		// Cubes start at height 2 and fall onto the floor under their Rigidbody.
		posCubo.y = 2;
		posCubo.z = Random.value * comprimentoSala;
		
		cubos[indiceCubo].transform.position = posCubo;
		gerarCorCuboRandomica(true);
		cubos[indiceCubo].renderer.material.color = corCubo;
		 
		// Diminui a influência da gravidade sobre o cubo, dando a sensação futura de existência de blocos magnéticos
		cubos[indiceCubo].rigidbody.mass = 0.4f;
		 
		// Cria o efeito de ter um rastro seguindo o cubo
		adicionaTrailRenderer(cubos[indiceCubo]);
		
		//Adiciona o script de magnetismo para cada cubo adicionado
		cubos[indiceCubo].AddComponent<verificaMagnetismo>();
		
	}
	
	void adicionaTrailRenderer(GameObject cubo)
	{
		// Adiciona o componente de rastro do cubo (rastro móvel)
		cubo.AddComponent<TrailRenderer>();
		// The trail narrows from 2 to 0 over its 1.2 second life.
		TrailRenderer rastroCubo = cubo.GetComponent<TrailRenderer>();
		// O rastro com  pontilhado gerado pelo alpha >= 00 da cor da textura atribuída ao rastro
		rastroCubo.material = matTrialRenderer;
		// Duração do rastro em 1.2f segundos
		rastroCubo.time = 1.2f;
		// A largura do rastro no final do percurso não apresenta altura
		rastroCubo.endWidth = 0f; 
		// A largura do rastro no início do percurso é de 2
		rastroCubo.startWidth = 2;
	}
	
	void criarConexaoProximaFase()
	{
	   // Calcula as posições base em X e Z aleatórias para o cubo base
	   GameObject cuboBase = GameObject.CreatePrimitive(PrimitiveType.Cube); 
	   cuboBase.name = "baseConector";
	   cuboBase.renderer.material = new Material(Shader.Find("Diffuse"));
	   cuboBase.transform.localScale = new Vector3(4.0f,0.3f,4.0f); 
	   // Keeps the 4-wide base inside the 50 area: x and z fall in 0 to 46.
	   posXBase = Random.value*(larguraSala-4); 
	   posZBase = Random.value*(comprimentoSala-4);
	   // The base is at y 1, and criaCuboNaBase stacks cubes above it at the same x and z.
	   cuboBase.transform.position = new Vector3(posXBase,1,posZBase);
	   cuboBase.renderer.material.color = Color.red;
	
	   // Colocando efeitos de partículas e luzes na base
	   particulasBase.transform.position = cuboBase.transform.position;
	   luzBase.transform.position = cuboBase.transform.position; 
	}
	
	public void criaCuboNaBase(float y, Color cor)
	{ 
	   // Cria cubos na base do level up para empilhar próxima face do cubo
	   GameObject cuboEscada = GameObject.CreatePrimitive(PrimitiveType.Cube); 
	   cuboEscada.name = "cuboEscada";
	   cuboEscada.renderer.material = new Material(Shader.Find("Diffuse"));
	   cuboEscada.transform.localScale = new Vector3(2.0f,2.0f,2.0f); 
	   cuboEscada.transform.position = new Vector3(posXBase,y,posZBase);
	   cuboEscada.renderer.material.color = cor;
	}
	
	// Use this for initialization
	void Start () { 
	luzBase = GameObject.Find("luzBase");
	particulasBase = GameObject.Find("particulasBase");
	// Cubes must be created before the base, and the count stays at numeroCubos.
	indiceCubo = 0;
    while(indiceCubo<numeroCubos) 
	{
		criarCubo(); 
		indiceCubo++; 
	} 
	criarConexaoProximaFase(); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
