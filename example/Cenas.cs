// The host's part, in Unity's place: builds each scene's named objects, adds the game's scripts to them
// and fills the fields that Unity's inspector would fill, with blank placeholder art.
using UnityEngine;

public static class Cenas {
	// Build order: 0 the start menu, 1 the settings screen, 2 to 12 the levels.
	public static readonly string[] nomes = {
		"menu", "configuracoes", "fase01", "fase02", "fase03", "fase04", "fase05",
		"fase06", "fase07", "fase08", "fase09", "fase10", "fase11"
	};

	/// <summary>
	/// Only the first two names pick a screen; every other name builds the same level layout.
	/// Motor.carregaCena turns away names outside nomes before this runs.
	/// </summary>
	public static void constroi(string nome) {
		if (nome == nomes[0]) constroiMenu();
		else if (nome == nomes[1]) constroiConfiguracoes();
		else constroiFase();
	}

	static void constroiMenu() {
		// Tests find these objects by these exact names, such as "Main Camera" and "Cubo", so the
		// strings must stay as they are.
		new GameObject("Main Camera").AddComponent<controleCamera>();
		new GameObject("Fundo").AddComponent<criaCubosFundo>();
		cubo("Cubo").AddComponent<GiroCubo>();
		cubo("Cubo1").AddComponent<GiroCubo1>();
		cubo("Cubo2").AddComponent<GiroCubo2>();
		telaInicial tela = new GameObject("Menu").AddComponent<telaInicial>();
		// MenuTests.centroDoBotao works out click points from this 512 by 256 logo and the 160 by
		// 40 buttons, so changing these sizes moves where its clicks land.
		tela.logo = new Texture(512, 256);
		tela.imgNovoJogo = new Texture(80, 80);
		tela.imgCarregar = new Texture(80, 80);
		tela.imgSair = new Texture(80, 80);
		tela.imgConfigs = new Texture(80, 80);
		tela.imgSobre = new Texture(80, 80);
		tela.btnNovoJogo = new Texture(160, 40);
		tela.btnCarregar = new Texture(160, 40);
		tela.btnSair = new Texture(160, 40);
		tela.btnConfigs = new Texture(160, 40);
		tela.btnSobre = new Texture(160, 40);
	}

	static void constroiConfiguracoes() {
		telaconfig tela = new GameObject("Configuracoes").AddComponent<telaconfig>();
		tela.logoConfig = new Texture(512, 256);
		tela.btnRetorno = new Texture(160, 40);
	}

	static void constroiFase() {
		GameObject sala = new GameObject("Sala");
		sala.AddComponent<CriadorSala>();
		// Tests check that each loose cube's TrailRenderer holds this very material instance.
		sala.AddComponent<criadorBlocosEmpilhamento>().matTrialRenderer = new Material(Shader.Find("Particles/Additive"));
		// These start at the origin; the level test expects luzBase and particulasBase at the red
		// base's position once the level has started.
		new GameObject("luzBase").AddComponent<Light>();
		new GameObject("particulasBase");

		GameObject player = new GameObject("Player");
		// The player starts on the ground plane, which CharacterController.Move keeps at y = 0.
		player.transform.position = new Vector3(30, 0, 30);
		player.AddComponent<CharacterController>();
		GameObject musica = new GameObject("musica");
		musica.AddComponent<AudioSource>();
		player.AddComponent<controlePersonagem>().musica = musica;
		player.AddComponent<controleMao>();
		player.AddComponent<lanterna>();
		new GameObject("mao").AddComponent<agarraCuboPilha>();
		new GameObject("dedos");
		new GameObject("ESCADA");
		new GameObject("degrau");

		new GameObject("planoFundo").AddComponent<quadroTempo>();
		// A 5 by 5 grid named cubo11 to cubo55, column digit first; the time-board tests count how
		// many of these turn grey.
		for (int coluna = 1; coluna <= 5; coluna++)
			for (int linha = 1; linha <= 5; linha++)
				cubo("cubo" + coluna + linha);
		new GameObject("BarraStatus").AddComponent<barraStatus>();
		for (int i = 1; i <= 4; i++)
			new GameObject("Imagem" + i);

		// The lantern starts off.
		new GameObject("luzLanterna").AddComponent<Light>().enabled = false;
		new GameObject("Lanterna");

		relogio relogio = new GameObject("Relogio").AddComponent<relogio>();
		// The hands are separate objects; the clock test compares the z angle of each one's local
		// rotation with the system time.
		relogio.Hora = new GameObject("Hora").transform;
		relogio.Minuto = new GameObject("Minuto").transform;
		relogio.Segundo = new GameObject("Segundo").transform;
	}

	static GameObject cubo(string nome) {
		// CreatePrimitive names the object "Cube" and gives it a Renderer; the name is then
		// replaced.
		GameObject cubo = GameObject.CreatePrimitive(PrimitiveType.Cube);
		cubo.name = nome;
		return cubo;
	}
}
