/// <summary>
/// Clicking this object's collider switches views by activating the Jugador object and deactivating
/// CamaraMenu; Start and Update do nothing.
/// </summary>
[System.Serializable]
public class CamaraJugador : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Jugador;
    public UnityEngine.GameObject CamaraMenu;
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnMouseDown() {
        Jugador.SetActive(true);
        CamaraMenu.SetActive(false);
    }
    public virtual void Main() {
    }
}
