// Stand-in for the Unity engine (not Unity itself): the frame loop that sets the scripts going,
// input, GUI buttons, scene loading and PlayerPrefs. Motor is the host's side: it holds the scene
// table, runs frames and passes on the player's clicks, keys and GUI presses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Motor {
		/// <summary>
		/// The scenes by build index, each with its name and the builder that creates its objects.
		/// </summary>
		public static readonly List<(string Nombre, Action Construir)> Escenas = new List<(string, Action)>();
		public static readonly List<GameObject> Objetos = new List<GameObject>();
		/// <summary>
		/// The labels of the GUI buttons drawn in the last frame.
		/// </summary>
		public static readonly List<string> Etiquetas = new List<string>();
		internal static readonly HashSet<GameObject> porDestruir = new HashSet<GameObject>();
		internal static readonly List<Coroutine> corrutinas = new List<Coroutine>();
		internal static (string Nombre, Action Construir)? escenaPendiente;
		internal static int cuadro;
		internal static double tiempo;
		static HashSet<object> pulsados = new HashSet<object>(), pendientes = new HashSet<object>();

		/// <summary>
		/// Every object goes and the scene with that build index is built.
		/// </summary>
		public static void Cargar(int indice) => Cargar(Escenas[indice]);

		static void Cargar((string Nombre, Action Construir) escena) {
			Objetos.Clear();
			corrutinas.Clear();
			porDestruir.Clear();
			escenaPendiente = null;
			GameObject.Renumerar();
			Console.WriteLine("Scene " + escena.Nombre);
			escena.Construir();
		}

		/// <summary>
		/// Sends OnMouseDown then OnMouseUp to the object's scripts, only when it is active in its hierarchy.
		/// </summary>
		public static bool Clic(GameObject objeto) {
			if (!objeto.activeInHierarchy)
				return false;
			foreach (var mensaje in new[] { "OnMouseDown", "OnMouseUp" })
				foreach (var script in objeto.componentes.OfType<MonoBehaviour>().ToArray())
					Enviar(script, mensaje);
			return true;
		}

		/// <summary>
		/// A key press counts in the next frame.
		/// </summary>
		public static void Tecla(KeyCode tecla) => pendientes.Add(tecla);

		/// <summary>
		/// A press of the GUI button with this label counts in the next frame.
		/// </summary>
		public static void Boton(string etiqueta) => pendientes.Add(etiqueta);

		internal static bool Pulsado(object teclaOEtiqueta) => pulsados.Contains(teclaOEtiqueta);

		/// <summary>
		/// One frame: Start once, Update, the coroutines, OnGUI, then Destroy and LoadLevel.
		/// </summary>
		public static void Cuadro() {
			tiempo = ++cuadro / 60.0;
			(pulsados, pendientes) = (pendientes, new HashSet<object>());
			var scripts = Objetos.Where(o => o.activeInHierarchy).SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToArray();
			foreach (var script in scripts)
				if (!script.iniciado && script.gameObject.activeInHierarchy) {
					script.iniciado = true;
					if (Enviar(script, "Start") is System.Collections.IEnumerator rutina)
						script.StartCoroutine_Auto(rutina);
				}
			Enviar(scripts, "Update");
			foreach (var corrutina in corrutinas.ToArray())
				corrutina.Paso();
			Etiquetas.Clear();
			Enviar(scripts, "OnGUI");
			foreach (var objeto in porDestruir)
				Quitar(objeto);
			porDestruir.Clear();
			if (escenaPendiente != null)
				Cargar(escenaPendiente.Value);
		}

		static void Quitar(GameObject objeto) {
			Objetos.Remove(objeto);
			objeto.transform.hijos.ForEach(hijo => Quitar(hijo.gameObject));
		}

		static void Enviar(MonoBehaviour[] scripts, string mensaje) {
			foreach (var script in scripts)
				if (script.iniciado && script.gameObject.activeInHierarchy)
					Enviar(script, mensaje);
		}

		/// <summary>
		/// Messages are found by name, as Unity does.
		/// </summary>
		static object Enviar(MonoBehaviour script, string mensaje) =>
			script.GetType().GetMethod(mensaje, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public static class Input {
		public static bool GetKeyDown(KeyCode key) => Motor.Pulsado(key);
	}

	public static class GUI {
		/// <summary>
		/// True in the frame after the player pressed the button with this label.
		/// </summary>
		public static bool Button(Rect position, string text) {
			Motor.Etiquetas.Add(text);
			return Motor.Pulsado(text);
		}
	}

	public static class Application {
		/// <summary>
		/// There is no browser here: the address is written to standard output.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static void LoadLevel(int index) => Motor.escenaPendiente = Motor.Escenas[index];
		public static void LoadLevel(string name) => Motor.escenaPendiente = Motor.Escenas.Find(escena => escena.Nombre == name);
	}

	/// <summary>
	/// Kept in a plain text file in the working directory, one "key=value" line a key, so that a
	/// save outlives the run.
	/// </summary>
	public static class PlayerPrefs {
		const string Archivo = "PlayerPrefs.txt";

		static Dictionary<string, int> Leer() => File.Exists(Archivo)
			? File.ReadLines(Archivo).Select(linea => linea.Split('=')).ToDictionary(par => par[0], par => int.Parse(par[1]))
			: new Dictionary<string, int>();

		static void Escribir(Dictionary<string, int> valores) => File.WriteAllLines(Archivo, valores.Select(par => par.Key + "=" + par.Value));

		public static void SetInt(string key, int value) {
			var valores = Leer();
			valores[key] = value;
			Escribir(valores);
		}

		public static void DeleteKey(string key) {
			var valores = Leer();
			valores.Remove(key);
			Escribir(valores);
		}

		public static int GetInt(string key) => Leer().GetValueOrDefault(key);
		public static bool HasKey(string key) => Leer().ContainsKey(key);
		public static void DeleteAll() => File.Delete(Archivo);
	}
}
