/*
 * Lets the hand grab, carry and throw stack cubes, and moves on to the next scene when it touches
 * the step. On first contact a "CuboPilha" cube is shrunk and pinned to the fingers, kept there
 * while contact lasts, and restored to size 2 on separation. controleMao calls the size and throw
 * methods when the mouse is released.
 */
using UnityEngine;

public class agarraCuboPilha : MonoBehaviour { 
	public bool emContatoCuboPilha;
	public Collision cuboColisao;
	public GameObject dedos;
	public GameObject player;
	public float posXCubo;
	public float posZCubo; 
	/// <summary>
	/// Stops later OnCollisionStay calls on the step from loading the next scene again before the
	/// load finishes.
	/// </summary>
	private bool carregandoFase;
	
	
	public void setTamanhoCubo(Collision cubo)
	{
		cubo.transform.localScale = new Vector3(2,2,2);
	} 
	
	public void arremessaCubo(Collision cubo)
	{
		Vector3 forca = new Vector3(1000,1000,0);
		cubo.rigidbody.AddRelativeForce(forca); 
	    // Clearing the reference keeps controleMao from throwing the same cube on a later release.
	    if (cuboColisao != null)
		{
			cuboColisao = null;
		}
	}
	
	// Use this for initialization
	void Start () {
		dedos = GameObject.Find("dedos");
		player = GameObject.Find("Player");
	} 
     
	// Update is called once per frame
	void Update () { 
	}
	
	void OnCollisionEnter(Collision collision) {
			string nomeCuboColisao = collision.transform.name;
			if ( nomeCuboColisao == "CuboPilha")
			{
				cuboColisao = collision;
				emContatoCuboPilha = true; 
				collision.transform.localScale = new Vector3(0.3f,0.3f,0.3f);
				collision.transform.position = dedos.transform.position;
				collision.transform.rotation = this.transform.rotation;
				posXCubo = collision.transform.position.x;
				posZCubo = collision.transform.position.z;
			}
	}
	
	void OnCollisionStay(Collision collision) {
		string nomeCuboColisao = collision.transform.name;
		if ( nomeCuboColisao == "CuboPilha")
		{
			collision.transform.position = dedos.transform.position;
			collision.transform.rotation = dedos.transform.rotation;
		}
		else 
		{
			if(!carregandoFase && nomeCuboColisao == "degrau")
			{
				string nomeFase = Application.loadedLevelName;
				// Same four-character prefix rule as the scene names elsewhere; "fase01" leads to
				// "fase02".
				int idFase = int.Parse(nomeFase.Substring(4)); 
				player.GetComponent<controlePersonagem>().idFase = idFase+1;
				player.GetComponent<controlePersonagem>().fimFase = true;
				// Two-digit format, so idFase 2 loads "fase02" and 10 loads "fase10".
				Application.LoadLevel("fase"+player.GetComponent<controlePersonagem>().idFase.ToString("00"));
				carregandoFase = true; 
			}
		}
	}
	
	void OnCollisionExit(Collision collision) {
		string nomeCuboColisao = collision.transform.name;
		if ( nomeCuboColisao == "CuboPilha")
		{
			emContatoCuboPilha = false;
			setTamanhoCubo(collision);
		}
	}
}
