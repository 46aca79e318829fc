/*
 * Drives the three scenes as a player would and checks the outcome on the live objects. The
 * constructor resets the scripts' statics, deletes the save file and registers the scenes. Empezar
 * then loads a scene and runs one frame, and Clic and Boton each act and then run one frame so the
 * effect shows. Objects are found by name in Motor.Objetos order, and any object with a Renderer
 * counts as a cube, which in the game scene means Cubo and its clones. A fresh start is mimicked
 * by resetting the statics and loading the game again, so only the save file carries over.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its scene through the example's builders and drives it as a player does. The
/// tests share the scripts' statics and PlayerPrefs, so they sit in one class and run one at a time.
/// </summary>
public class JuegoTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every one.
	/// </summary>
	public JuegoTests() {
		ReiniciarEstaticos();
		PlayerPrefs.DeleteAll();
		Escenas.Registrar();
	}

	/// <summary>
	/// Loading a scene keeps these statics, so tests call this between loads as well.
	/// </summary>
	static void ReiniciarEstaticos() {
		ModoConstruccion.ValorModo = 0;
		ConstruirPintar.ColoresCubo = 0;
		JugadorGuardar.PosX = JugadorGuardar.PosY = JugadorGuardar.PosZ = JugadorGuardar.CubosClonados = 0;
		JugadorGuardar.DestruyoCubos = false;
	}

	static void Empezar(int escena) {
		Motor.Cargar(escena);
		// Start runs in this frame, and Update and OnGUI only reach scripts that have already
		// started.
		Motor.Cuadro();
	}

	/// <summary>
	/// First throws when nothing matches. When clones exist, it returns the original, which was
	/// created earlier.
	/// </summary>
	static GameObject Objeto(string nombre) => Motor.Objetos.First(o => o.name == nombre);
	/// <summary>
	/// Index 1 is the first clone's face of that name.
	/// </summary>
	static GameObject[] Todos(string nombre) => Motor.Objetos.Where(o => o.name == nombre).ToArray();
	static GameObject[] Cubos() => Motor.Objetos.Where(o => o.GetComponent<Renderer>() != null).ToArray();
	static Vector3[] Posiciones() => Cubos().Select(c => c.transform.position).ToArray();

	static void Clic(GameObject objeto) {
		Motor.Clic(objeto);
		Motor.Cuadro();
	}

	static void Clic(params string[] nombres) {
		foreach (var nombre in nombres)
			Clic(Objeto(nombre));
	}

	/// <summary>
	/// GUI.Button only sees the press in the frame that follows.
	/// </summary>
	static void Boton(string etiqueta) {
		Motor.Boton(etiqueta);
		Motor.Cuadro();
	}

	[Fact]
	public void SplashFadesInThenOutThenLoadsTheMenu() {
		Empezar(0);
		var splash = Objeto("Splash");
		var alfas = new System.Collections.Generic.List<float>();
		// The loop stops once loading the menu clears Motor.Objetos, or after 600 frames, which is
		// ten seconds of game time.
		for (int i = 0; i < 600 && Motor.Objetos.Contains(splash); i++) {
			alfas.Add(splash.GetComponent<GUITexture>().color.a);
			Motor.Cuadro();
		}
		Assert.Equal(0.5f, alfas.Max());
		Assert.Equal(0f, alfas.Last());
		Assert.Contains(Motor.Objetos, o => o.GetComponent<TouchPAD>() != null);
	}

	[Fact]
	public void MenuOpensBothAddressesAndPlayLoadsTheGame() {
		Empezar(1);
		var salida = new StringWriter();
		var consola = Console.Out;
		// OpenURL writes to standard output, and finally restores it even if a click throws.
		Console.SetOut(salida);
		try {
			Clic("Facebook", "Rate");
		} finally {
			Console.SetOut(consola);
		}
		Assert.Contains("https://www.facebook.com/solnetra", salida.ToString());
		Assert.Contains("https://play.google.com/store/apps/details?id=", salida.ToString());
		Clic("Jugar");
		Assert.Single(Cubos());
	}

	[Fact]
	public void ModeButtonsStepMoveBuildDestroyPaint() {
		Empezar(2);
		var texto = Objeto("Modo").GetComponent<TextMesh>();
		GameObject izquierda = Objeto("BotonIzq"), derecha = Objeto("BotonDer");
		Assert.Equal("Move", texto.text);
		Assert.False(izquierda.activeSelf);
		foreach (var modo in new[] { "Build", "Destroy", "Paint" }) {
			Clic(derecha);
			Assert.Equal(modo, texto.text);
		}
		Assert.False(derecha.activeSelf);
		Clic(izquierda);
		Assert.Equal("Destroy", texto.text);
		Assert.True(derecha.activeSelf && izquierda.activeSelf);
	}

	[Fact]
	public void PadsShowInMoveOnly() {
		Empezar(2);
		var pads = Objeto("Pads");
		Assert.True(pads.activeSelf);
		Clic("BotonDer");
		Assert.False(pads.activeSelf);
		Clic("BotonIzq");
		Assert.True(pads.activeSelf);
	}

	[Fact]
	public void BuildPlacesTheChosenMaterialOneUnitOnTheClickedSide() {
		Empezar(2);
		// The game starts in Move mode, where a click on a face builds nothing.
		Clic("Arriba");
		Assert.Single(Cubos());
		// One step right is Build. The six faces then place a cube each, in the order of Caras.
		Clic("BotonDer", "AbrirPanel", "Material12", "Arriba", "Izquierda", "Derecha", "Adelante", "Atras", "Abajo");
		Assert.Equal(new[] { new Vector3(), Vector3.up, Vector3.left, Vector3.right, Vector3.forward, Vector3.back, Vector3.down }, Posiciones());
		Assert.All(Cubos().Skip(1), c => Assert.Equal("Color12", c.GetComponent<Renderer>().material.name));
		Clic(Todos("Arriba")[1]);
		// The clone's face builds from the clone: (0, 1, 0) plus up gives (0, 2, 0).
		Assert.Equal(new Vector3(0, 2, 0), Posiciones().Last());
	}

	[Fact]
	public void DestroyRemovesTheClickedCubeOnly() {
		Empezar(2);
		Clic("BotonDer", "Arriba", "BotonDer");
		Clic(Todos("Abajo")[1]);
		Assert.Equal(new[] { Objeto("Cubo") }, Cubos());
		// From Destroy, one step right is Paint, where the click adds no cube.
		Clic("BotonDer", "Arriba");
		Assert.Single(Cubos());
	}

	[Fact]
	public void MaterialPanelOpensClosesAndChoosesTheLabel() {
		Empezar(2);
		GameObject panel = Objeto("Panel"), abrir = Objeto("AbrirPanel"), cerrar = Objeto("CerrarPanel");
		Assert.False(panel.activeSelf || cerrar.activeSelf);
		Assert.Equal(new[] { "Guardar", "Cargar" }, Motor.Etiquetas);
		Clic(abrir);
		Assert.True(panel.activeSelf && cerrar.activeSelf && !abrir.activeSelf);
		Clic(cerrar);
		Assert.False(panel.activeSelf || cerrar.activeSelf || !abrir.activeSelf);
		Clic("AbrirPanel", "Material20");
		Assert.False(panel.activeSelf || cerrar.activeSelf || !abrir.activeSelf);
		// With Material20 chosen, the material label shows in Build and Paint but not in Destroy.
		foreach (var etiqueta in new[] { "Ladrillo2", null, "Ladrillo2" }) {
			Clic("BotonDer");
			Assert.Equal(etiqueta, Motor.Etiquetas.Except(new[] { "Guardar", "Cargar" }).SingleOrDefault());
		}
	}

	[Fact]
	public void GuardarThenCargarAfterAFreshStartBringsTheCubesBackAndBWipesTheSave() {
		Empezar(2);
		Clic("BotonDer", "Arriba", "Derecha");
		Boton("Guardar");
		ReiniciarEstaticos();
		Empezar(2);
		Boton("Cargar");
		Assert.Equal(new[] { new Vector3(), Vector3.up, Vector3.right }, Posiciones());
		Motor.Tecla(KeyCode.B);
		Motor.Cuadro();
		Assert.False(PlayerPrefs.HasKey("CubosClonados"));
	}

	[Fact]
	public void SavingAfterDestroyingAnOlderCubeOrAfterCargarKeepsTheLiveCubesOnly() {
		Empezar(2);
		// Builds up, right and forward, then destroys the up clone through its Abajo face and
		// builds left.
		Clic("BotonDer", "Arriba", "Derecha", "Adelante", "BotonDer");
		Clic(Todos("Abajo")[1]);
		Clic("BotonIzq", "Izquierda");
		Boton("Guardar");
		ReiniciarEstaticos();
		Empezar(2);
		Boton("Cargar");
		Assert.Equal(new[] { new Vector3(), Vector3.right, Vector3.forward, Vector3.left }, Posiciones());
		Clic("BotonDer", "Abajo");
		Boton("Guardar");
		ReiniciarEstaticos();
		Empezar(2);
		Boton("Cargar");
		Assert.Equal(new[] { new Vector3(), Vector3.right, Vector3.forward, Vector3.left, Vector3.down }, Posiciones());
	}

	[Fact]
	public void CargarAfterBuildingReadsOnlyTheSavedKeysAndTheNextSaveKeepsTheNewCubes() {
		Empezar(2);
		Clic("BotonDer", "Arriba");
		Boton("Guardar");
		// These two cubes are built after the save, so Cargar must not bring forward back.
		Clic("Derecha", "Adelante");
		ReiniciarEstaticos();
		Empezar(2);
		Clic("BotonDer", "Izquierda", "Atras");
		Boton("Cargar");
		Assert.DoesNotContain(Vector3.forward, Posiciones());
		Clic("Abajo");
		Boton("Guardar");
		ReiniciarEstaticos();
		Empezar(2);
		Boton("Cargar");
		Assert.Equal(new[] { new Vector3(), Vector3.left, Vector3.back, Vector3.down }, Posiciones());
	}

	[Fact]
	public void PlayerAndMenuCameraSwitchBothWays() {
		Empezar(2);
		GameObject jugador = Objeto("Jugador"), camara = Objeto("CamaraMenu");
		Clic("BotonMenu");
		Assert.False(jugador.activeSelf || !camara.activeSelf);
		Clic("BotonJugador");
		Assert.True(jugador.activeSelf && !camara.activeSelf);
	}

	[Fact]
	public void DestruyoCubosRemovesEveryCubeOnTheNextFrame() {
		Empezar(2);
		Clic("BotonDer", "Arriba");
		JugadorGuardar.DestruyoCubos = true;
		Motor.Cuadro();
		Assert.Empty(Cubos());
	}

	[Fact]
	public void MaterialNamesFollowTheGroupsAndAnIndexPastFiftyKeepsTheNameAndPlacesNothing() {
		Empezar(2);
		Clic("BotonDer");
		// Select is lazy, so each index is set and its frame run only as Assert.Equal enumerates.
		var nombres = new[] { 9, 10, 41, 42, 51 }.Select(indice => {
			ConstruirPintar.ColoresCubo = indice;
			Motor.Cuadro();
			return Motor.Etiquetas[0];
		});
		Assert.Equal(new[] { "Madera9", "Piedra1", "Terreno5", "Otros1", "Otros1" }, nombres);
		// ColoresCubo is still 51 here, so the click places no cube.
		Clic("Arriba");
		Assert.Single(Cubos());
	}

	[Fact]
	public void CargarSkipsACubeWhoseKeyIsMissingOnAnAxis() {
		// Cube 2 has no PosicionZ2, so only cube 1 comes back, at (3, 3, 3).
		PlayerPrefs.SetInt("CubosClonados", 2);
		foreach (var clave in new[] { "PosicionX1", "PosicionY1", "PosicionZ1", "PosicionX2", "PosicionY2" })
			PlayerPrefs.SetInt(clave, 3);
		Empezar(2);
		Boton("Cargar");
		Assert.Equal(new[] { new Vector3(), new Vector3(3, 3, 3) }, Posiciones());
	}
}
