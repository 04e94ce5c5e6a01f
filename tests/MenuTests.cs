/*
 * Checks the start menu and the settings screen. Each is opened with Jogo.abre, mouse input is fed
 * through Motor, and the test reads back the scene, the loaded level name or what Debug.Log wrote.
 * Clicks are aimed at pixel points worked out from the texture sizes the example gives
 * telaInicial. pressiona returns the log of the frame that acts, so buttons whose only effect is a
 * log line can be checked.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The start menu (scene 0) and the settings screen (scene 1).
public class MenuTests {
	[Fact]
	public void fundoDoMenuTemUmCuboCinzaPorDezPixels() {
		Jogo.abre("menu");
		Motor.rodaQuadro(Jogo.quadro);
		GameObject[] cubos = Jogo.todos("Cube");
		// 1024 / 10 * (768 / 10) = 102 * 76 = 7752 cubes, using integer division.
		Assert.Equal((Screen.width / 10) * (Screen.height / 10), cubos.Length);
		Assert.All(cubos, cubo => Assert.True(Jogo.cinza(cubo)));
	}

	[Fact]
	public void cubosDoMenuGiramA10e7e13GrausPorSegundo() {
		Jogo.abre("menu");
		// After 2 seconds at 10, 7 and 13 degrees a second, the yaws are 20, 14 and 26.
		Jogo.roda(2);
		Assert.True(Jogo.diferenca(20, Jogo.objeto("Cubo").transform.eulerAngles.y) < 0.01f);
		Assert.True(Jogo.diferenca(14, Jogo.objeto("Cubo1").transform.eulerAngles.y) < 0.01f);
		Assert.True(Jogo.diferenca(26, Jogo.objeto("Cubo2").transform.eulerAngles.y) < 0.01f);
	}

	[Fact]
	public void cameraGiraComOMouseEOCliqueComecaAFase01() {
		Jogo.abre("menu");
		Transform camera = Jogo.objeto("Main Camera").transform;
		float velocidade = camera.GetComponent<controleCamera>().velocidadeRotacao;
		Motor.eixos["Mouse X"] = 1;
		Motor.eixos["Mouse Y"] = 0.5f;
		// A Mouse X of 1 for one second turns the yaw by velocidadeRotacao, and a Mouse Y of 0.5
		// turns the pitch by half of it.
		Jogo.roda(1);
		Assert.True(Jogo.diferenca(velocidade, camera.eulerAngles.y) < 0.01f);
		Assert.True(Jogo.diferenca(velocidade / 2, camera.eulerAngles.x) < 0.01f);
		Assert.Equal("menu", Application.loadedLevelName);

		Motor.mouseSolto = true;
		Motor.rodaQuadro(Jogo.quadro);
		Assert.Equal("fase01", Application.loadedLevelName);
	}

	// Centre of the k-th button of telaInicial's layout, with the example's 512 by 256 logo: the first
	// row starts 100 pixels left of the logo and 50 below its centre, each button 80 right of its icon.
	static Vector2 centroDoBotao(int k) {
		int x0 = Screen.width / 2 - 256 - 100, y0 = Screen.height / 2 + 50;
		// With the 1024 by 768 screen, x0 = 156 and y0 = 434. Button 0 then has its corner at
		// (236, 464) and its centre at (316, 484); button 4 has its corner at (576, 564) and its
		// centre at (656, 584).
		int x = k < 3 ? x0 + 260 * k + 80 : x0 + 260 * (k - 3) + 160;
		int y = k < 3 ? y0 + 30 : y0 + 130;
		return new Vector2(x + 80, y + 20);
	}

	static string pressiona(Vector2 posicao) {
		Jogo.abre("menu");
		Motor.rodaQuadro(Jogo.quadro);
		// The menu acts on a held button at the pointer, not on a release.
		Motor.mouseSegurado = true;
		Event.current.mousePosition = posicao;
		return Jogo.log(() => Motor.rodaQuadro(Jogo.quadro));
	}

	[Fact]
	public void cadaBotaoDoMenuFazOSeu() {
		pressiona(centroDoBotao(0));
		Assert.Equal("fase01", Application.loadedLevelName);
		Assert.Contains("Carregar", pressiona(centroDoBotao(1)));
		pressiona(centroDoBotao(2));
		Assert.True(Motor.saiu);
		pressiona(centroDoBotao(3));
		Assert.Equal("configuracoes", Application.loadedLevelName);
		Assert.Contains("Sobre", pressiona(centroDoBotao(4)));
	}

	[Fact]
	public void pressionarForaDosBotoesNaoFazNada() {
		// y 524 is 20 below button 0's bottom edge at 504 and above the second row, which starts
		// at 564.
		string escrito = pressiona(new Vector2(centroDoBotao(0).x, centroDoBotao(0).y + 40));
		Assert.Equal("", escrito);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1, Jogo.cargas);
		Assert.False(Motor.saiu);
	}

	[Fact]
	public void botaoDeRetornoDasConfiguracoesVoltaAoMenu() {
		Jogo.abre("configuracoes");
		Motor.mouseSegurado = true;
		Event.current.mousePosition = new Vector2(Screen.width - 100, Screen.height - 40);
		Motor.rodaQuadro(Jogo.quadro);
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
