/*
 * Every frame, the shared ValorModo is turned into a label shown on Texto3D. BotonIzq stays
 * visible from 1 upward and BotonDer up to 2, so each button hides at its end of the 0–3 range.
 */
using System;
using UnityEngine;

[Serializable] public class ModoConstruccion : MonoBehaviour{
	public string TextoModo = "Ninguno";
	[NonSerialized] public static int ValorModo;
	public TextMesh Texto3D;
	public GameObject BotonIzq;
	public GameObject BotonDer;

	public virtual void Start(){
	}

	public virtual void Update(){
		ActualizarModo();
		Texto3D.text = TextoModo;
		if(ValorModo >= 1)
			BotonIzq.SetActive(true);
		else
			BotonIzq.SetActive(false);
		if(ValorModo <= 2)
			BotonDer.SetActive(true);
		else
			BotonDer.SetActive(false);
	}

	/// <summary>
	/// A value outside 0–3 keeps the previous label, including the starting "Ninguno".
	/// </summary>
	public virtual void ActualizarModo(){
		if(ValorModo == 0)
			TextoModo = "Move";
		if(ValorModo == 1)
			TextoModo = "Build";
		if(ValorModo == 2)
			TextoModo = "Destroy";
		if(ValorModo == 3)
			TextoModo = "Paint";
	}
}
