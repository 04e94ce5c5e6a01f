/*
 * Each frame, a cube not yet on the base checks its distance to the base; within 2 units on X and
 * Z, it has Sala's script stack a cube of the same color and then destroys itself.
 */
using UnityEngine;

public class verificaMagnetismo : MonoBehaviour {
	public GameObject sala;
	public GameObject escada;
	public criadorBlocosEmpilhamento scriptBlocosEmpilhamento;
	public float posXBase, posYBase, posZBase, posXCubo, posZCubo;
	public Transform target;
	public bool estaNaBase;
	public float velocidade = 100.0f;

	void verificarMagnetismo(){
		posXCubo = transform.position.x;
		posZCubo = transform.position.z;
		
		// The window is inclusive: a base X of 10 accepts cube X from 8 through 12.
		if ((posXCubo + 2 >= posXBase && posXCubo - 2 <= posXBase)  && (posZCubo + 2 >= posZBase && posZCubo - 2 <= posZBase)) {
			Debug.Log("Eita perto");
			transform.position = new Vector3(posXBase, 2, posZBase);
			scriptBlocosEmpilhamento.countCubosBase ++;
			// Height is twice the count, so the third cube sits at Y 6.
			posYBase = 2 * scriptBlocosEmpilhamento.countCubosBase;
			scriptBlocosEmpilhamento.criaCuboNaBase(posYBase, renderer.material.color);
			Destroy(transform.gameObject);
		}												
	}


	void Start () {
		sala = GameObject.Find("Sala");
		scriptBlocosEmpilhamento = sala.GetComponent<criadorBlocosEmpilhamento>();
		posXBase = scriptBlocosEmpilhamento.posXBase;
		posYBase = scriptBlocosEmpilhamento.posYBase;
		posZBase = scriptBlocosEmpilhamento.posZBase;
	}
	
	// Update is called once per frame
	void Update () {
		if(!estaNaBase){
			verificarMagnetismo();
		}
		else{
			// Cubes already on the base are held still every frame.
			rigidbody.velocity = Vector3.zero;
		}
	}
}
