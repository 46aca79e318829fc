/*
 * A click on this collider destroys Objeto, but only while ModoConstruccion.ValorModo is 2
 * (Destroy). The inspector value Lado picks which of the six Lado methods runs, and each of them
 * destroys Objeto in the same way.
 */
using System;
using UnityEngine;

[Serializable] public class DestruirCubos : MonoBehaviour{
	public GameObject Objeto;
	public int Lado;

	public virtual void Start(){
	}

	public virtual void Update(){
	}

	public virtual void OnMouseDown(){
		Destruyo();
	}

	public virtual void Destruyo(){
		// If Lado is outside 1–6, no branch runs and the click destroys nothing.
		if(ModoConstruccion.ValorModo == 2){
			if(Lado == 1)
				Lado1();
			if(Lado == 2)
				Lado2();
			if(Lado == 3)
				Lado3();
			if(Lado == 4)
				Lado4();
			if(Lado == 5)
				Lado5();
			if(Lado == 6)
				Lado6();
		}
	}

	public virtual void Lado1(){
		UnityEngine.Object.Destroy(Objeto.gameObject);
	}

	public virtual void Lado2(){
		UnityEngine.Object.Destroy(Objeto.gameObject);
	}

	public virtual void Lado3(){
		UnityEngine.Object.Destroy(Objeto.gameObject);
	}

	public virtual void Lado4(){
		UnityEngine.Object.Destroy(Objeto.gameObject);
	}

	public virtual void Lado5(){
		UnityEngine.Object.Destroy(Objeto.gameObject);
	}

	public virtual void Lado6(){
		UnityEngine.Object.Destroy(Objeto.gameObject);
	}
}
