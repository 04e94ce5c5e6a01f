/*
 * Draws the start menu on every GUI event: a centred logo, then five icon-and-button pairs.
 * desenhaBotoes carries the drawing position forward in shared fields. Holding the left mouse over
 * a button loads build scene 2 or 1, quits, or logs a message.
 */
using UnityEngine;

public class telaInicial : MonoBehaviour {
	public Texture logo;
	public Texture imgNovoJogo;
	public Texture imgCarregar;
	public Texture imgSair;
	public Texture imgConfigs;
	public Texture imgSobre;
	public Texture btnNovoJogo;
	public Texture btnCarregar;
	public Texture btnSair;
	public Texture btnConfigs;
	public Texture btnSobre;
	
	private int posX;
	private int posY;
	private int tamX;
	private int tamY;
	/// <summary>
	/// Counts the buttons drawn in the current pass; it resets on the fifth, so each pass must make
	/// exactly five calls.
	/// </summary>
	public int countBotoes;
	
	private void desenhaBotoes(Texture imagemCubo, Texture imagemBotao)
	{
		countBotoes++;
		// Each pair moves posX on by 260, so the first three sit at X, X+260 and X+520. The fourth
		// takes posX from X+780 back to X+80, 100 pixels lower, and the fifth follows at X+340.
		if(countBotoes == 4)
		{
			posX = posX - 700;
			posY = posY + 100;
		}
		else
		{
			if (countBotoes == 5)
			{
				countBotoes = 0;
			}
		}  
		tamX = 80;
		tamY = 80;
		GUI.DrawTexture(new Rect (posX, posY, tamX, tamY), imagemCubo);
		posX = posX + 80;
		posY = posY + 30;
		tamX = 160;
		tamY = 40;
		Rect buttonPos;
		buttonPos = new Rect (posX, posY, tamX, tamY); 
		GUI.DrawTexture(buttonPos, imagemBotao);
		
		if (Input.GetMouseButton(0))
		{ 
			if(buttonPos.Contains(Event.current.mousePosition))
			{
				// Buttons are told apart by texture reference, so each button field needs its own
				// texture.
				if (imagemBotao == btnNovoJogo)
				{  
					Application.LoadLevel(2);
				}
				else 
				{
					if (imagemBotao == btnCarregar)
					{ 
						Debug.Log("Carregar");
					}
					else
					{ 
						if (imagemBotao == btnSair)
						{ 
							Application.Quit();
						}
						else
						{ 
							if (imagemBotao == btnConfigs)
							{
								Application.LoadLevel(1);
							}
							else 
							{ 
								if (imagemBotao == btnSobre)
								{ 
									Debug.Log("Sobre");									
								}
							}
					    }
					} 
                } 
			} 
		}
		
		posX = posX + 180;
		posY = posY - 30;
		
	}
	
	private void desenhaTelaPrincipal() { 
		// Posiciona o logo
		posX = Screen.width/2 - logo.width/2;   
		posY = Screen.height/2 - logo.height/2;
		tamX = logo.width;
		tamY = logo.height;
		GUI.DrawTexture(new Rect (posX,posY,tamX,tamY), logo);
		posX = Screen.width/2 - logo.width/2 - 100;
		posY = posY + logo.height/2 + 50;
		tamX = 80;
		tamY = 80;
		// Cria os Botões
		desenhaBotoes(imgNovoJogo, btnNovoJogo);
		desenhaBotoes(imgCarregar, btnCarregar);
		desenhaBotoes(imgSair, btnSair);
		desenhaBotoes(imgConfigs, btnConfigs);
		desenhaBotoes(imgSobre, btnSobre);  
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI () { 
		desenhaTelaPrincipal();
		
	}
}
