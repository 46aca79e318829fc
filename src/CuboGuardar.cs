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
		bool cond1 = true;

		// Once DestruyoCubos is set, every cube with this script removes itself on its next frame.
		if(JugadorGuardar.DestruyoCubos == cond1)
			UnityEngine.Object.Destroy(EsteObjeto.gameObject);
	}

	/// <summary>
	/// Build clicks move the shared counters up and Destroy clicks move them down, so later cubes
	/// write their keys under the new numbers.
	/// </summary>
	public virtual void OnMouseDown(){
		if(ModoConstruccion.ValorModo == 1){
			++JugadorGuardar.CubosClonados;
			++JugadorGuardar.PosX;
			++JugadorGuardar.PosY;
			++JugadorGuardar.PosZ;
		}
		if(ModoConstruccion.ValorModo == 2){
			--JugadorGuardar.CubosClonados;
			--JugadorGuardar.PosX;
			--JugadorGuardar.PosY;
			--JugadorGuardar.PosZ;
		}
	}
}
