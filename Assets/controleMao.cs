/*
 * Shows the hand while the left mouse button is held; on the release frame it hides the hand and
 * throws any cube being held.
 */
using UnityEngine;

public class controleMao : MonoBehaviour {
public GameObject mao; 
private GameObject agarraCb;
private agarraCuboPilha agarraCubo;

void statusMao()
{
	if (Input.GetMouseButton(0))
	{
		mao.SetActive(true);
	} 
	else
	{
		// GetMouseButton is already false on the release frame, so the release is caught here in
		// the else branch.
		if (Input.GetMouseButtonUp(0))
		{ 
			mao.SetActive(false);
			if (agarraCubo.cuboColisao != null)
			{
				agarraCubo.setTamanhoCubo(agarraCubo.cuboColisao);
				agarraCubo.arremessaCubo(agarraCubo.cuboColisao);
			}
		}
	}
}

public void setStatusMao(bool status)
{ 
	mao.SetActive(status);
}

	// Use this for initialization
	void Start () {
		mao = GameObject.Find("mao");
		agarraCubo = mao.GetComponent<agarraCuboPilha>();
	}
	
	// Update is called once per frame
	void Update () {
	   statusMao();
	}
} 
