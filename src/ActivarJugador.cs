/*
 * Clicking this object's collider deactivates Jugador and activates CamaraMenu.
 */
using System;
using UnityEngine;

[Serializable] public class ActivarJugador : MonoBehaviour{
	public GameObject Jugador;
	public GameObject CamaraMenu;

	public virtual void OnMouseDown(){
		Jugador.SetActive(false);
		this.CamaraMenu.SetActive(true);
	}
}
