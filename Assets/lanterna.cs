using UnityEngine;

public class lanterna : MonoBehaviour {
public GameObject luzLanterna;
public GameObject objLanterna;
	// Use this for initialization
	void Start () { 
	 luzLanterna = GameObject.Find("luzLanterna");
	 objLanterna = GameObject.Find("Lanterna");
	 // Must run after the Find above, because Find skips inactive objects.
	 objLanterna.SetActive(false);
	}
	
	// Abaixo está definido o comportamento do controle da lanterna do Player	
	void ligaDesliga() { 
		if (Input.GetKeyDown(KeyCode.E))
		{
			// The lantern model is shown only while its light is on.
			luzLanterna.light.enabled= !(luzLanterna.light.enabled);
			objLanterna.SetActive(luzLanterna.light.enabled);
		}
	}
	
	// Update is called once per frame
	void Update () {
	   ligaDesliga();
	}
}
