/*
 * Draws the settings screen: a logo centred 20 pixels from the top, and a return button 20 pixels
 * in from the bottom-right corner that loads build scene 0.
 */
using UnityEngine;

public class telaconfig : MonoBehaviour {
	public Texture logoConfig;
	public Texture btnRetorno;
	
	private int posX;
	private int posY;
	private int tamX;
	private int tamY; 
	
	private void desenharMenuConfig()
	{
		posX = Screen.width/2 - logoConfig.width/2;   
		posY = 20;
		tamX = logoConfig.width;
		tamY = logoConfig.height;
		GUI.DrawTexture(new Rect (posX,posY,tamX,tamY), logoConfig);
		posX = Screen.width - btnRetorno.width - 20;
		posY = Screen.height - btnRetorno.height - 20;
        tamX = btnRetorno.width;
		tamY = btnRetorno.height;	
		
		Rect buttonPos;
		buttonPos = new Rect (posX, posY, tamX, tamY); 
		GUI.DrawTexture(buttonPos, btnRetorno);
		
		// Acts while the button is held, not on a click; Event.current gives GUI coordinates,
		// which match the Rect.
		if (Input.GetMouseButton(0))
		{
			if (buttonPos.Contains(Event.current.mousePosition))
			{
				Application.LoadLevel(0);
			}
		}
	}
	
	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI () {
		desenharMenuConfig();
	}
}
