/*
 * Checks the levels as a player would meet them: the room of grey cubes, the loose cubes and their
 * red base, stacking, the hand that grabs and throws, walking, jumping and looking, level keys,
 * score, stairs, the time board, the face images, game over, the lantern and the clock. Each test
 * reopens a level with Jogo.abre, which clears input and counts loads. It then feeds input by
 * writing Motor's fields and runs frames with Motor.rodaQuadro or Jogo.roda. Contacts are
 * delivered with SendMessage and a Collision, since nothing simulates physics. Keys in
 * teclasDoQuadro and mouseSolto last one frame, while axes, buttons and mouseSegurado stay until a
 * test or the next abre resets them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The levels "fase01" to "fase11", built by the example and run as a player plays them.
public class FaseTests {
	/// <summary>
	/// These properties look the object up again on every read, so after a scene load they reach
	/// the new level's objects; Jogo.objeto throws if the name is absent.
	/// </summary>
	static criadorBlocosEmpilhamento blocos { get { return Jogo.objeto("Sala").GetComponent<criadorBlocosEmpilhamento>(); } }
	static controlePersonagem personagem { get { return Jogo.objeto("Player").GetComponent<controlePersonagem>(); } }

	// Opens the level and runs its first frames: Start, then the timer is running.
	static void abreFase(string nome) {
		Jogo.abre(nome);
		// Three frames of 1/60 s each; the first one runs every script's Start.
		Jogo.roda(3 * Jogo.quadro);
	}

	// Puts a loose cube at that offset from the base, where the player would have thrown it.
	static GameObject levaABase(float dx, float dz) {
		// Takes the first cube still named CuboPilha in the scene, lifts it to y 2 and places it
		// at the given x and z offset from the base.
		GameObject cubo = Jogo.todos("CuboPilha").First();
		cubo.transform.position = new Vector3(blocos.posXBase + dx, 2, blocos.posZBase + dz);
		return cubo;
	}

	static bool ativo(string nome) {
		return Jogo.objeto(nome).activeSelf;
	}

	[Fact]
	public void salaDaFase01TemParedesChaoETetoCinzas() {
		abreFase("fase01");
		GameObject[] cubos = Jogo.todos("Cube");
		// 4 * 60 * 40 + 2 * 60 * 60 = 9600 + 7200 = 16800 cubes, read as four walls of 60 by 40
		// plus floor and ceiling of 60 by 60.
		Assert.Equal(4 * 60 * 40 + 2 * 60 * 60, cubos.Length);
		Assert.All(cubos, cubo => Assert.True(Jogo.cinza(cubo)));
		Assert.Equal(LightType.Directional, Jogo.objeto("Luz Geral").light.type);
	}

	[Fact]
	public void salaDaFase06TemMetadeDosCubosColoridos() {
		abreFase("fase06");
		GameObject[] cubos = Jogo.todos("Cube");
		// The share of cubes whose colour is not grey; colouring is random, so the test allows
		// 0.45 to 0.55 rather than exactly one half.
		float coloridos = cubos.Count(cubo => !Jogo.cinza(cubo)) / (float) cubos.Length;
		Assert.InRange(coloridos, 0.45f, 0.55f);
	}

	[Fact]
	public void blocosSoltosEBaseVermelha() {
		abreFase("fase01");
		GameObject[] soltos = Jogo.todos("CuboPilha");
		// Loose cubes plus those already stacked as stairs always add up to 25.
		Assert.Equal(25, soltos.Length + Jogo.todos("cuboEscada").Length);
		Assert.All(soltos, cubo => {
			Assert.Equal(2, cubo.transform.localScale.x);
			Assert.InRange(cubo.transform.position.x, 0, 50);
			Assert.InRange(cubo.transform.position.z, 0, 50);
			Assert.Equal(0.4f, cubo.rigidbody.mass);
			TrailRenderer rastro = cubo.GetComponent<TrailRenderer>();
			Assert.Equal(1.2f, rastro.time);
			Assert.Same(blocos.matTrialRenderer, rastro.material);
		});
		GameObject baseConector = Jogo.objeto("baseConector");
		Vector3 posicao = baseConector.transform.position;
		Assert.Equal(Color.red, baseConector.renderer.material.color);
		// The base is kept within 0 to 46 on x and z, while loose cubes may lie anywhere from 0 to
		// 50.
		Assert.InRange(posicao.x, 0, 46);
		Assert.InRange(posicao.z, 0, 46);
		Assert.Equal(posicao, Jogo.objeto("luzBase").transform.position);
		Assert.Equal(posicao, Jogo.objeto("particulasBase").transform.position);
	}

	[Fact]
	public void cuboPertoDaBaseEncaixaNaPilhaEOLongeNao() {
		abreFase("fase01");
		int antes = blocos.countCubosBase;
		// Offsets (1.5, -1.5) and (0, 1.9) count as near and are absorbed, but (3, 0) does not.
		GameObject perto = levaABase(1.5f, -1.5f);
		Color cor = perto.renderer.material.color;
		Motor.rodaQuadro(Jogo.quadro);
		Assert.DoesNotContain(perto, Motor.objetos);
		Assert.Equal(antes + 1, blocos.countCubosBase);
		GameObject degrau = Jogo.todos("cuboEscada").Last();
		// A stacked cube sits 2 units above the one below it: with antes at 0, the first one lands
		// at y 2 over the base.
		Assert.Equal(new Vector3(blocos.posXBase, 2 * (antes + 1), blocos.posZBase), degrau.transform.position);
		Assert.Equal(cor, degrau.renderer.material.color);

		GameObject longe = levaABase(3, 0);
		Motor.rodaQuadro(Jogo.quadro);
		Assert.Contains(longe, Motor.objetos);
		Assert.Equal(antes + 1, blocos.countCubosBase);

		levaABase(0, 1.9f);
		Motor.rodaQuadro(Jogo.quadro);
		Assert.Equal(2 * (antes + 2), Jogo.todos("cuboEscada").Last().transform.position.y);
	}

	[Fact]
	public void maoAgarraEArremessaOCubo() {
		abreFase("fase01");
		// A release alone leaves the hand inactive; only a held button turns it on.
		Motor.mouseSolto = true;
		Motor.rodaQuadro(Jogo.quadro);
		Assert.False(ativo("mao"));
		Motor.mouseSegurado = true;
		Motor.rodaQuadro(Jogo.quadro);
		Assert.True(ativo("mao"));

		GameObject cubo = Jogo.todos("CuboPilha").First();
		// Once the hand touches the cube, the cube shrinks to scale 0.3 and follows the dedos
		// object to (31, 1, 32).
		Jogo.objeto("mao").SendMessage("OnCollisionEnter", new Collision(cubo));
		Jogo.objeto("dedos").transform.position = new Vector3(31, 1, 32);
		Jogo.objeto("mao").SendMessage("OnCollisionStay", new Collision(cubo));
		Assert.Equal(0.3f, cubo.transform.localScale.x);
		Assert.Equal(new Vector3(31, 1, 32), cubo.transform.position);

		Motor.mouseSegurado = false;
		Motor.mouseSolto = true;
		Motor.rodaQuadro(Jogo.quadro);
		Assert.False(ativo("mao"));
		Assert.Equal(2, cubo.transform.localScale.x);
		// The release frame hides the hand, restores scale 2 and throws the cube. AddRelativeForce
		// scales by 0.02 / mass, so the cube ends with about 50 of velocity on both x and y.
		Assert.InRange(cubo.rigidbody.velocity.x, 49.99f, 50.01f);
		Assert.InRange(cubo.rigidbody.velocity.y, 49.99f, 50.01f);
	}

	[Fact]
	public void tocarODegrauLevaAProximaFaseUmaVez() {
		abreFase("fase01");
		// Three touches within one frame still give one load at that frame's end, so cargas is 2:
		// the first opening plus fase02.
		for (int i = 0; i < 3; i++)
			Jogo.objeto("mao").SendMessage("OnCollisionStay", new Collision(Jogo.objeto("degrau")));
		Motor.rodaQuadro(Jogo.quadro);
		Assert.Equal("fase02", Application.loadedLevelName);
		Assert.Equal(2, Jogo.cargas);
	}

	[Fact]
	public void andaParaOndeOJogadorOlha() {
		abreFase("fase01");
		Transform jogador = Jogo.objeto("Player").transform;
		// One frame of Mouse X at 90 turns the player to face +x. Walking forward for one second
		// then moves 6 along x and nothing along z, so the step follows the yaw.
		Motor.eixos["Mouse X"] = 90;
		Motor.rodaQuadro(Jogo.quadro);
		Motor.eixos["Mouse X"] = 0;
		Vector3 inicio = jogador.position;
		Motor.eixos["Vertical"] = 1;
		Jogo.roda(1);
		Vector3 andou = jogador.position - inicio;
		Assert.InRange(andou.x, 5.99f, 6.01f);
		Assert.InRange(andou.z, -0.01f, 0.01f);
		Assert.Equal(0, jogador.position.y);
	}

	[Fact]
	public void puloSobeEAGravidadeTrazDeVolta() {
		abreFase("fase01");
		Transform jogador = Jogo.objeto("Player").transform;
		// Jump is held for one frame only. After 0.3 s the player is above 0.5, and one second
		// later is back at 0 and grounded, because CharacterController.Move clamps to the plane y
		// = 0.
		Motor.botoes.Add("Jump");
		Motor.rodaQuadro(Jogo.quadro);
		Motor.botoes.Clear();
		Jogo.roda(0.3f);
		Assert.True(jogador.position.y > 0.5f);
		Jogo.roda(1);
		Assert.Equal(0, jogador.position.y);
		Assert.True(jogador.GetComponent<CharacterController>().isGrounded);
	}

	[Fact]
	public void olharParaCimaEParaBaixoParaEm60Graus() {
		abreFase("fase01");
		Transform jogador = Jogo.objeto("Player").transform;
		// At 60 degrees a second, 0.7 a frame: the pitch may pass 60 by one step before it is set back to 59.
		Motor.eixos["Mouse Y"] = -0.7f;
		Jogo.roda(3);
		// Looking down settles near 60; the range up to 60.71 allows for one 0.7 step past 60.
		Assert.InRange(jogador.eulerAngles.x, 58.99f, 60.71f);
		Motor.eixos["Mouse Y"] = 0.7f;
		Jogo.roda(3);
		// Looking up mirrors that at 360 - 60 = 300, with the same one-step slack on either side.
		Assert.InRange(jogador.eulerAngles.x, 299.29f, 301.01f);

		// At 1 a frame the pitch lands on 60 itself, and the mouse still turns it back.
		abreFase("fase01");
		jogador = Jogo.objeto("Player").transform;
		Motor.eixos["Mouse Y"] = -1;
		Jogo.roda(1);
		// 60 frames at 1 reach exactly 60; 30 frames back at -1 leave 60 - 30 = 30.
		Motor.eixos["Mouse Y"] = 1;
		Jogo.roda(0.5f);
		Assert.InRange(jogador.eulerAngles.x, 29.99f, 30.01f);
	}

	[Fact]
	public void teclaF3CarregaAFase03QueMostraDoisMonitoresSalvos() {
		abreFase("fase01");
		// F3 loads fase03 at the end of that frame, so its GUI text can only be read after one
		// more frame.
		Motor.teclasDoQuadro.Add(KeyCode.F3);
		Motor.rodaQuadro(Jogo.quadro);
		Assert.Equal("fase03", Application.loadedLevelName);
		Motor.rodaQuadro(Jogo.quadro);
		Assert.Contains("Monitores Salvos: 2", Motor.textosGui);
	}

	[Fact]
	public void cadaCuboEncaixadoDa100Pixels() {
		abreFase("fase01");
		float antes = personagem.pontuacao;
		levaABase(0, 0);
		Motor.rodaQuadro(Jogo.quadro);
		levaABase(1, 1);
		Jogo.roda(3 * Jogo.quadro);
		// Two cubes add 200. The score then falls 4 a second over the three frames after the
		// second cube, 4 * 3 / 60 = 0.2.
		Assert.InRange(personagem.pontuacao, antes + 200 - 4 * 3 * Jogo.quadro - 0.01f, antes + 200 - 4 * 3 * Jogo.quadro + 0.01f);
		Assert.Contains("Pixels Recuperados: " + personagem.pontuacao, Motor.textosGui);
	}

	[Fact]
	public void quartoCuboEncaixadoTrazAEscadaEAbaixaAMusica() {
		abreFase("fase01");
		// ESCADA stays at the origin until four cubes are stacked. One more frame then moves it to
		// (30, 10, 45) and lowers the music to 0.2.
		while (blocos.countCubosBase < 4) {
			Assert.Equal(Vector3.zero, Jogo.objeto("ESCADA").transform.position);
			levaABase(0, 0);
			Motor.rodaQuadro(Jogo.quadro);
		}
		Motor.rodaQuadro(Jogo.quadro);
		Assert.Equal(new Vector3(30, 10, 45), Jogo.objeto("ESCADA").transform.position);
		Assert.Equal(0.2f, Jogo.objeto("musica").audio.volume);
	}

	static int cubosDoQuadroCinzas() {
		int cinzas = 0;
		for (int coluna = 1; coluna <= 5; coluna++)
			for (int linha = 1; linha <= 5; linha++)
				if (Jogo.cinza(Jogo.objeto("cubo" + coluna + linha))) cinzas++;
		return cinzas;
	}

	[Fact]
	public void quadroDeTempoApagaUmCuboACada4Segundos() {
		Jogo.abre("fase01");
		// No board cube is grey at 3.9 s, one is at 4.1 s and two are at 8.1 s: one cube goes grey
		// every 4 seconds.
		Jogo.roda(3.9f);
		Assert.Equal(0, cubosDoQuadroCinzas());
		Jogo.roda(0.2f);
		Assert.Equal(1, cubosDoQuadroCinzas());
		Jogo.roda(4);
		Assert.Equal(2, cubosDoQuadroCinzas());
	}

	static void soAImagem(int mostrada) {
		for (int i = 1; i <= 4; i++)
			Assert.Equal(i == mostrada, ativo("Imagem" + i));
	}

	[Fact]
	public void rostoMudaAcadaQuartoDoTempo() {
		Jogo.abre("fase01");
		// Frames of 0.5 s. Only Imagem1 shows at 0.5 s, Imagem2 at 26 s and Imagem4 at 99 s, one
		// change per quarter of a 100-second span.
		Motor.rodaQuadro(0.5f);
		soAImagem(1);
		Jogo.roda(25.5f, 0.5f);
		soAImagem(2);
		Jogo.roda(73, 0.5f);
		soAImagem(4);
	}

	[Fact]
	public void fimDoTempoMostraGameOverEReiniciarVoltaAFase01() {
		Jogo.abre("fase02");
		// 101 seconds runs past the 100 that 25 board cubes would take at one every 4 seconds.
		Jogo.roda(101, 0.5f);
		Assert.Contains("GAME OVER", Motor.textosGui);
		Assert.Contains("REINICIAR", Motor.textosGui);
		// A point inside the REINICIAR button, which a release there presses in the next frame.
		Event.current.mousePosition = new Vector2(Screen.width / 2 - 45, Screen.height / 2 + 60);
		Motor.mouseSolto = true;
		Motor.rodaQuadro(Jogo.quadro);
		Assert.Equal("fase01", Application.loadedLevelName);
	}

	[Fact]
	public void teclaELigaEDesligaALanterna() {
		abreFase("fase01");
		Light luz = Jogo.objeto("luzLanterna").light;
		// The Lanterna object starts inactive. Each E press toggles both it and luzLanterna's
		// Light.
		Assert.False(ativo("Lanterna"));
		Motor.teclasDoQuadro.Add(KeyCode.E);
		Motor.rodaQuadro(Jogo.quadro);
		Assert.True(luz.enabled);
		Assert.True(ativo("Lanterna"));
		Motor.teclasDoQuadro.Add(KeyCode.E);
		Motor.rodaQuadro(Jogo.quadro);
		Assert.False(luz.enabled);
		Assert.False(ativo("Lanterna"));
	}

	[Fact]
	public void relogioMostraAHoraDoSistema() {
		Jogo.abre("fase01");
		DateTime antes = DateTime.Now;
		Motor.rodaQuadro(Jogo.quadro);
		DateTime depois = DateTime.Now;
		relogio relogio = Jogo.objeto("Relogio").GetComponent<relogio>();
		// Hands turn 30 degrees per hour and 6 per minute or second. For example, 14 h gives 420,
		// which diferenca treats as 60. Both the time before and after the frame are tried, in
		// case the clock ticks between them.
		Func<DateTime, bool> bate = hora =>
			Jogo.diferenca(hora.Hour * 30, relogio.Hora.localRotation.eulerAngles.z) < 0.01f
			&& Jogo.diferenca(hora.Minute * 6, relogio.Minuto.localRotation.eulerAngles.z) < 0.01f
			&& Jogo.diferenca(hora.Second * 6, relogio.Segundo.localRotation.eulerAngles.z) < 0.01f;
		Assert.True(bate(antes) || bate(depois));
	}
}
