/*
 * Clicking this object's collider activates Jugador and deactivates CamaraMenu, the reverse of
 * ActivarJugador.
 */
using System;
using UnityEngine;

[Serializable] public class ActivarMenu : MonoBehaviour{
	public GameObject Jugador;
	public GameObject CamaraMenu;

	public virtual void OnMouseDown(){
		Jugador.SetActive(true);
		this.CamaraMenu.SetActive(false);
	}
}
