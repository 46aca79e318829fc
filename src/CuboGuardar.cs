using System;
using UnityEngine;


[Serializable] public class CuboGuardar : MonoBehaviour{
	public GameObject EsteObjeto;

	/// <summary>
	/// Records this cube's position, cut to whole numbers, under keys that end with the current
	/// shared counters. For example, with PosX at 3 the key is "PosicionX3".
	/// </summary>
	public virtual void Start(){
		PlayerPrefs.SetInt("PosicionX" + JugadorGuardar.PosX, (int)EsteObjeto.transform.position.x);
		PlayerPrefs.SetInt("PosicionY" + JugadorGuardar.PosY, (int)EsteObjeto.transform.position.y);
		PlayerPrefs.SetInt("PosicionZ" + JugadorGuardar.PosZ, (int)EsteObjeto.transform.position.z);
	}

	public virtual void Update(){
		// Once DestruyoCubos is set, every cube with this script removes itself on its next frame.
		if(JugadorGuardar.DestruyoCubos)
			UnityEngine.Object.Destroy(EsteObjeto.gameObject);
	}

	/// <summary>
	/// A Build click raises the count and the new cube writes its keys under it. A Destroy click
	/// drops the keys that hold this cube's position, so that Cargar skips it; the count stays, so
	/// that no later cube takes a key in use.
	/// </summary>
	public virtual void OnMouseDown(){
		if(ModoConstruccion.ValorModo == 1){
			++JugadorGuardar.CubosClonados;
			JugadorGuardar.PosX = JugadorGuardar.CubosClonados;
			JugadorGuardar.PosY = JugadorGuardar.CubosClonados;
			JugadorGuardar.PosZ = JugadorGuardar.CubosClonados;
		}
		if(ModoConstruccion.ValorModo == 2){
			for(var i = 1; i <= JugadorGuardar.CubosClonados; ++i)
				if(
					PlayerPrefs.HasKey("PosicionX" + i) &&
					PlayerPrefs.GetInt("PosicionX" + i) == (int)EsteObjeto.transform.position.x &&
					PlayerPrefs.GetInt("PosicionY" + i) == (int)EsteObjeto.transform.position.y &&
					PlayerPrefs.GetInt("PosicionZ" + i) == (int)EsteObjeto.transform.position.z
				){
					PlayerPrefs.DeleteKey("PosicionX" + i);
					PlayerPrefs.DeleteKey("PosicionY" + i);
					PlayerPrefs.DeleteKey("PosicionZ" + i);
					break;
				}
		}
	}
}
