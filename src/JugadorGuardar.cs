using System;
using UnityEngine;


[Serializable] public class JugadorGuardar : MonoBehaviour{
	public GameObject ObjetoClonar;
	[NonSerialized] public static int PosX;
	[NonSerialized] public static int PosY;
	[NonSerialized] public static int PosZ;
	[NonSerialized] public static GameObject TextoGuardar;
	[NonSerialized] public static GameObject TextoCargar;
	[NonSerialized] public static int CubosClonados;
	[NonSerialized] public static bool DestruyoCubos;

	public virtual void Start(){
	}

	public virtual void Update(){
		// Pressing B wipes every PlayerPrefs key, including the saved count and all positions.
		if(Input.GetKeyDown(KeyCode.B))
			PlayerPrefs.DeleteAll();
	}

	public virtual void OnGUI(){
		if(GUI.Button(
			   new Rect(Screen.width - 110, 10, 100, 50),
			   "Guardar")
		)
			Guardar();
		
		if(GUI.Button(
			   new Rect(Screen.width - 110, 70, 100, 50),
			   "Cargar")
		)
			Cargar();
	}

	/// <summary>
	/// Only the count is written here; each cube stored its own position when it started.
	/// </summary>
	public virtual void Guardar(){
		PlayerPrefs.SetInt("CubosClonados", CubosClonados);
		print("Guarde");
	}

	public virtual void Cargar(){
		print("Cargue");
		
		// The loop reads the keys from 1 up to the saved count, because the counters start from 0
		// and are raised before each lookup. A key missing on any axis skips that cube.
		PosX = 0;
		PosY = 0;
		PosZ = 0;
		for(var i = 0; i < PlayerPrefs.GetInt("CubosClonados"); ++i){
			++PosX;
			++PosY;
			++PosZ;
			if(
				PlayerPrefs.HasKey("PosicionX" + PosX) &&
				PlayerPrefs.HasKey("PosicionY" + PosY) &&
				PlayerPrefs.HasKey("PosicionZ" + PosZ)
			){
				// The clone is placed at this object's position, then each axis is replaced with
				// the stored value in turn.
				GameObject clon = (GameObject)UnityEngine.Object.Instantiate(ObjetoClonar, this.transform.position, ObjetoClonar.transform.rotation);
				int x = PlayerPrefs.GetInt("PosicionX" + PosX);
				clon.transform.position = new Vector3(x,
					clon.transform.position.y,
					clon.transform.position.z
				);
				int y = PlayerPrefs.GetInt("PosicionY" + PosY);
				clon.transform.position = new Vector3(clon.transform.position.x,
					y,
					clon.transform.position.z
				);
				int z = PlayerPrefs.GetInt("PosicionZ" + PosZ);
				clon.transform.position = new Vector3(clon.transform.position.x,
					clon.transform.position.y,
					z
				);
			}
		}
		
		// The counters go back to 0 after loading, so that the loaded cubes write their starting keys
		// under 0, which is never read. The count keeps the cubes built in this session, and the next
		// cube takes the key after it.
		PosX = 0;
		PosY = 0;
		PosZ = 0;
		CubosClonados = Math.Max(CubosClonados, PlayerPrefs.GetInt("CubosClonados"));
	}
}
