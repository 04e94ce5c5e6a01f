// Starts the game as Unity would: builds a scene (by default 0, the start menu), runs frames of 1/60 s
// for the given seconds, follows each Application.LoadLevel and stops on Application.Quit. For every scene
// entered it prints the name and what the GUI showed in the scene's last frame; Debug.Log writes between.
// Usage: dotnet run --project example -- [scene] [seconds]
using System;
using System.Globalization;
using UnityEngine;

string primeira = args.Length > 0 ? args[0] : Cenas.nomes[0];
float segundos = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 3;
string atual = null;
int quadros = 0;

Motor.cenas = Cenas.nomes;
Motor.constroiCena = nome => {
	relataGui();
	atual = nome;
	quadros = 0;
	Console.WriteLine("[cena " + nome + "]");
	Cenas.constroi(nome);
};
Motor.carregaCena(primeira);
if (atual == null) return 1;

for (int quadro = 0; quadro < segundos * 60 && !Motor.saiu; quadro++) {
	quadros++;
	Motor.rodaQuadro(1 / 60f);
}
relataGui();
if (Motor.saiu) Console.WriteLine("[Application.Quit]");
return 0;

void relataGui() {
	if (atual != null)
		Console.WriteLine(atual + ", " + quadros + " quadros; GUI: " + (Motor.textosGui.Count > 0 ? string.Join(" | ", Motor.textosGui) : "(nada)"));
}
