// The host's part, as Unity's scenes would hold it: the game's three scenes, built from the
// scripts in src/ with their inspector fields set.
using System.Linq;
using UnityEngine;

/// <summary>
/// Juego is both the game's scene name and the levelToLoad of the menu's play button, which
/// Application.LoadLevel finds by name.
/// </summary>
public static class Escenas {
	public const string Juego = "Juego";
	/// <summary>
	/// Index lado - 1 gives each face its Lado, from Arriba as 1 to Abajo as 6.
	/// </summary>
	static readonly string[] Caras = { "Arriba", "Izquierda", "Derecha", "Adelante", "Atras", "Abajo" };

	/// <summary>
	/// Fills the stand-in's scene table: 0 splash, 1 menu, 2 the game.
	/// </summary>
	public static void Registrar() {
		// Clearing first lets Registrar run again, as each test does, without adding duplicate
		// entries that would shift the build indices.
		Motor.Escenas.Clear();
		Motor.Escenas.Add(("Splash", Splash));
		Motor.Escenas.Add(("Menu", Menu));
		Motor.Escenas.Add((Juego, ConstruirJuego));
	}

	static void Splash() {
		var splash = new GameObject("Splash");
		splash.AddComponent<splashscreen>().guiObject = splash.AddComponent<GUITexture>();
	}

	static void Menu() {
		new GameObject("Facebook").AddComponent<ToFacebook>();
		new GameObject("Rate").AddComponent<ToRATE>();
		new GameObject("Jugar").AddComponent<TouchPAD>().levelToLoad = Juego;
	}

	static void ConstruirJuego() {
		// There are 51 materials, Color0 to Color50, and the cube starts with Color0.
		var materiales = Enumerable.Range(0, 51).Select(i => new Material("Color" + i)).ToArray();
		var cubo = new GameObject("Cubo");
		cubo.AddComponent<Renderer>().material = materiales[0];
		// Each face stands for the face's collider, which gets the click.
		for (int lado = 1; lado <= 6; lado++) {
			var cara = Hijo(Caras[lado - 1], cubo);
			var construccion = cara.AddComponent<ConstruccionMinecraft>();
			construccion.EsteObjeto = cubo;
			construccion.Lado = lado;
			for (int i = 0; i < materiales.Length; i++)
				typeof(ConstruccionMinecraft).GetField("Color" + i).SetValue(construccion, materiales[i]);
			var destruir = cara.AddComponent<DestruirCubos>();
			destruir.Objeto = cubo;
			destruir.Lado = lado;
			// The scripts point at the cube, not at the face. Instantiate remaps such fields, so a
			// clone's faces point at the clone.
			cara.AddComponent<CuboGuardar>().EsteObjeto = cubo;
		}

		var modo = new GameObject("Modo").AddComponent<ModoConstruccion>();
		modo.Texto3D = modo.gameObject.AddComponent<TextMesh>();
		modo.BotonIzq = Hijo("BotonIzq", modo.gameObject);
		modo.BotonIzq.AddComponent<CambiarModoClick>().Lado = 1;
		modo.BotonDer = Hijo("BotonDer", modo.gameObject);
		modo.BotonDer.AddComponent<CambiarModoClick>().Lado = 2;

		var pads = new GameObject("Pads");
		new GameObject("ControlPads").AddComponent<ControlPads>().Pads = pads;
		new GameObject("ConstruirPintar").AddComponent<ConstruirPintar>();

		// The close button comes first, so that its Start runs before the open button hides it.
		var cerrar = new GameObject("CerrarPanel");
		var abrir = new GameObject("AbrirPanel");
		var panel = new GameObject("Panel");
		var cierre = cerrar.AddComponent<AcerrarPanel>();
		var apertura = abrir.AddComponent<AbrirPanel>();
		(cierre.Panel, cierre.Boton1, cierre.Boton2) = (apertura.Panel, apertura.Boton1, apertura.Boton2) = (panel, abrir, cerrar);
		for (int i = 0; i <= 50; i++) {
			var seleccion = Hijo("Material" + i, panel).AddComponent<SeleccionarMaterial>();
			seleccion.NumeroColor = i;
			(seleccion.Panel, seleccion.Boton1, seleccion.Boton2) = (panel, abrir, cerrar);
		}

		var jugador = new GameObject("Jugador");
		jugador.AddComponent<JugadorGuardar>().ObjetoClonar = cubo;
		var aMenu = Hijo("BotonMenu", jugador).AddComponent<ActivarJugador>();
		var camara = new GameObject("CamaraMenu");
		// Its child button is hidden with it, because activeInHierarchy checks every parent.
		camara.SetActive(false);
		var aJugador = Hijo("BotonJugador", camara).AddComponent<ActivarMenu>();
		(aMenu.Jugador, aMenu.CamaraMenu) = (aJugador.Jugador, aJugador.CamaraMenu) = (jugador, camara);
	}

	static GameObject Hijo(string nombre, GameObject padre) {
		var hijo = new GameObject(nombre);
		// Setting parent also adds the child to the parent's list, so Destroy and Instantiate take
		// it along.
		hijo.transform.parent = padre.transform;
		return hijo;
	}
}
