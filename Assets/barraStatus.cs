/*
 * Shows one of four status images at a time, chosen by a 1-based id from 1 to 4, and hides the
 * rest.
 */
using UnityEngine;

public class barraStatus : MonoBehaviour {
public GameObject[] imagensExibicao;
 private int numeroImagens;


private void CarregaImagens(int numImagens)
{
 this.numeroImagens = numImagens;
 imagensExibicao = new GameObject[numeroImagens];
 for(int i=0; i<numeroImagens; i++)
 {
	// GameObject.Find sees only active objects, so the images must be active in the scene when
	// this runs.
	imagensExibicao[i] = GameObject.Find("Imagem"+(i+1)); 
	imagensExibicao[i].SetActive(false);
 }
}

public void setarImagemExibicao(int id, bool estado)
{
  if(estado)
  {
	imagensExibicao[id-1].SetActive(estado);
  	 
	for(int i=0; i<this.numeroImagens; i++)
	{
	   if(id-1 != i)
	   {
		   imagensExibicao[i].SetActive(false);
	   }
	} 
  } 
  else 
  {
	 imagensExibicao[id-1].SetActive(estado); 
  }
}  


	// Use this for initialization
	void Start () {
		CarregaImagens(4); 
		setarImagemExibicao(1,true);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
