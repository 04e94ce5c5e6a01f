using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in is one static world, as Unity's is: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Opens the example's scenes with no input given, runs frames, and reads the scene as a player sees it.
static class Jogo {
	public const float quadro = 1 / 60f;
	public static int cargas;

	public static void abre(string nome) {
		Motor.eixos.Clear();
		Motor.botoes.Clear();
		Motor.teclasDoQuadro.Clear();
		Motor.mouseSegurado = Motor.mouseSolto = Motor.saiu = false;
		Event.current.mousePosition = new Vector2(-1, -1);
		Motor.cenas = Cenas.nomes;
		Motor.constroiCena = cena => { cargas++; Cenas.constroi(cena); };
		cargas = 0;
		Motor.carregaCena(nome);
	}

	public static void roda(float segundos, float duracao = quadro) {
		for (int i = 0; i < Math.Round(segundos / duracao); i++)
			Motor.rodaQuadro(duracao);
	}

	// Also inactive ones, which GameObject.Find skips.
	public static GameObject objeto(string nome) {
		return Motor.objetos.First(o => o.name == nome);
	}

	public static GameObject[] todos(string nome) {
		return Motor.objetos.Where(o => o.name == nome).ToArray();
	}

	public static bool cinza(GameObject cubo) {
		Color cor = cubo.renderer.material.color;
		return cor.r == cor.g && cor.g == cor.b;
	}

	// Difference of two angles in degrees, in [0, 180].
	public static float diferenca(float a, float b) {
		return Math.Abs(((a - b) % 360 + 540) % 360 - 180);
	}

	// What Debug.Log wrote while the action ran.
	public static string log(Action acao) {
		TextWriter saida = Console.Out;
		StringWriter escrito = new StringWriter();
		Console.SetOut(escrito);
		try { acao(); } finally { Console.SetOut(saida); }
		return escrito.ToString();
	}
}
