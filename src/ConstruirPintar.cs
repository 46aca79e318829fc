/*
 * Every frame, the static ColoresCubo index is turned into a text label held in ColorModo. While
 * ModoConstruccion.ValorModo is 1 (Build) or 3 (Paint), OnGUI draws that label on a button near
 * the bottom centre of the screen.
 */
using System;
using UnityEngine;

[Serializable] public class ConstruirPintar : MonoBehaviour{
	public string ColorModo = "Base";
	/// <summary>
	/// The field is static, so every instance reads the same index; its default of 0 shows as
	/// "Base".
	/// </summary>
	[NonSerialized] public static int ColoresCubo;

	public virtual void Start(){
	}

	public virtual void Update(){
		ActualizarModo();
	}

	public virtual void OnGUI(){
		if(ModoConstruccion.ValorModo == 1 || ModoConstruccion.ValorModo == 3){
			// The button is 100 by 50 pixels: x = width/2 - 50 centres it, and y = height - 70
			// leaves 20 pixels below it, so a 1920 by 1080 screen places it at (910, 1010).
			if(GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height - 70, 100, 50), ColorModo)){
			}
		}
	}

	/// <summary>
	/// The labels run in blocks: 0 is Base, 1–9 Madera, 10–18 Piedra, 19–27 Ladrillo, 28–36
	/// Baldosa, 37–41 Terreno and 42–50 Otros. For example, 23 is the fifth value after 18, giving
	/// "Ladrillo5". An index outside 0–50 matches no branch, so ColorModo keeps its last label.
	/// </summary>
	public virtual void ActualizarModo(){
		if(ColoresCubo == 0)
			ColorModo = "Base";
		if(ColoresCubo == 1)
			ColorModo = "Madera1";
		if(ColoresCubo == 2)
			ColorModo = "Madera2";
		if(ColoresCubo == 3)
			ColorModo = "Madera3";
		if(ColoresCubo == 4)
			ColorModo = "Madera4";
		if(ColoresCubo == 5)
			ColorModo = "Madera5";
		if(ColoresCubo == 6)
			ColorModo = "Madera6";
		if(ColoresCubo == 7)
			ColorModo = "Madera7";
		if(ColoresCubo == 8)
			ColorModo = "Madera8";
		if(ColoresCubo == 9)
			ColorModo = "Madera9";
		if(ColoresCubo == 10)
			ColorModo = "Piedra1";
		if(ColoresCubo == 11)
			ColorModo = "Piedra2";
		if(ColoresCubo == 12)
			ColorModo = "Piedra3";
		if(ColoresCubo == 13)
			ColorModo = "Piedra4";
		if(ColoresCubo == 14)
			ColorModo = "Piedra5";
		if(ColoresCubo == 15)
			ColorModo = "Piedra6";
		if(ColoresCubo == 16)
			ColorModo = "Piedra7";
		if(ColoresCubo == 17)
			ColorModo = "Piedra8";
		if(ColoresCubo == 18)
			ColorModo = "Piedra9";
		if(ColoresCubo == 19)
			ColorModo = "Ladrillo1";
		if(ColoresCubo == 20)
			ColorModo = "Ladrillo2";
		if(ColoresCubo == 21)
			ColorModo = "Ladrillo3";
		if(ColoresCubo == 22)
			ColorModo = "Ladrillo4";
		if(ColoresCubo == 23)
			ColorModo = "Ladrillo5";
		if(ColoresCubo == 24)
			ColorModo = "Ladrillo6";
		if(ColoresCubo == 25)
			ColorModo = "Ladrillo7";
		if(ColoresCubo == 26)
			ColorModo = "Ladrillo8";
		if(ColoresCubo == 27)
			ColorModo = "Ladrillo9";
		if(ColoresCubo == 28)
			ColorModo = "Baldosa1";
		if(ColoresCubo == 29)
			ColorModo = "Baldosa2";
		if(ColoresCubo == 30)
			ColorModo = "Baldosa3";
		if(ColoresCubo == 31)
			ColorModo = "Baldosa4";
		if(ColoresCubo == 32)
			ColorModo = "Baldosa5";
		if(ColoresCubo == 33)
			ColorModo = "Baldosa6";
		if(ColoresCubo == 34)
			ColorModo = "Baldosa7";
		if(ColoresCubo == 35)
			ColorModo = "Baldosa8";
		if(ColoresCubo == 36)
			ColorModo = "Baldosa9";
		if(ColoresCubo == 37)
			ColorModo = "Terreno1";
		if(ColoresCubo == 38)
			ColorModo = "Terreno2";
		if(ColoresCubo == 39)
			ColorModo = "Terreno3";
		if(ColoresCubo == 40)
			ColorModo = "Terreno4";
		if(ColoresCubo == 41)
			ColorModo = "Terreno5";
		if(ColoresCubo == 42)
			ColorModo = "Otros1";
		if(ColoresCubo == 43)
			ColorModo = "Otros2";
		if(ColoresCubo == 44)
			ColorModo = "Otros3";
		if(ColoresCubo == 45)
			ColorModo = "Otros4";
		if(ColoresCubo == 46)
			ColorModo = "Otros5";
		if(ColoresCubo == 47)
			ColorModo = "Otros6";
		if(ColoresCubo == 48)
			ColorModo = "Otros7";
		if(ColoresCubo == 49)
			ColorModo = "Otros8";
		if(ColoresCubo == 50)
			ColorModo = "Otros9";
	}
}
