// Starts the game at build index 0 and reads the player's commands, one a line, each followed by
// a frame.
using System;
using System.Linq;
using UnityEngine;

// The scene table must be filled before Cargar(0) indexes it.
Escenas.Registrar();
Motor.Cargar(0);
Console.WriteLine("Commands: click N, key B, button LABEL, frames N, show, quit (an empty line runs a frame)");
// The loop ends at the end of input, when ReadLine gives null, or on quit.
for (string linea; (linea = Console.ReadLine()?.Trim()) != null && linea != "quit";) {
	if (Console.IsInputRedirected)
		Console.WriteLine("> " + linea);
	// The line splits into at most two parts, so a button label may hold spaces.
	var palabras = linea.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
	var argumento = palabras.ElementAtOrDefault(1);
	// Each line runs one frame, even when it is not understood. "frames N" runs N frames instead,
	// and none for zero or less.
	int cuadros = 1;
	switch (palabras.FirstOrDefault()) {
		case null:
			break;
		case "click" when int.TryParse(argumento, out var numero):
			var objeto = Motor.Objetos.FirstOrDefault(o => o.GetInstanceID() == numero);
			if (objeto == null)
				Console.WriteLine($"No live object {numero}");
			else if (!Motor.Clic(objeto))
				Console.WriteLine($"{numero} {objeto.name} is hidden and can't be clicked");
			break;
		case "key" when Enum.TryParse<KeyCode>(argumento, true, out var tecla):
			Motor.Tecla(tecla);
			break;
		// Only labels drawn in the last frame match. A bare "button" leaves the argument null,
		// which matches none and falls to the next case.
		case "button" when Motor.Etiquetas.Contains(argumento):
			Motor.Boton(argumento);
			break;
		case "button":
			Console.WriteLine($"No button '{argumento}' is drawn; drawn: {string.Join(", ", Motor.Etiquetas)}");
			break;
		case "frames" when int.TryParse(argumento, out var numero):
			cuadros = numero;
			break;
		case "show":
			Mostrar();
			break;
		default:
			Console.WriteLine($"Not understood: {linea}");
			break;
	}
	for (int i = 0; i < cuadros; i++)
		Motor.Cuadro();
}

static void Mostrar() {
	foreach (var objeto in Motor.Objetos) {
		var sangria = "";
		// Two spaces are added for each ancestor, so a face under Cubo prints one level in.
		for (var padre = objeto.transform.parent; padre != null; padre = padre.parent)
			sangria += "  ";
		// The position shown is the world position, the parents' positions plus localPosition.
		var linea = $"{sangria}{objeto.GetInstanceID()} {objeto.name} {(objeto.activeInHierarchy ? "active" : "hidden")} {objeto.transform.position}";
		if (objeto.GetComponent<Renderer>() is Renderer renderer)
			linea += " material " + renderer.material.name;
		if (objeto.GetComponent<TextMesh>() is TextMesh texto)
			linea += $" text '{texto.text}'";
		if (objeto.GetComponent<GUITexture>() is GUITexture textura)
			linea += " alpha " + textura.color.a;
		Console.WriteLine(linea);
	}
	Console.WriteLine("GUI buttons: " + string.Join(", ", Motor.Etiquetas));
}
