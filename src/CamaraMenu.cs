/// <summary>
/// Reverses CamaraJugador: clicking this object's collider deactivates the CamaraJugador object and
/// activates Menu; Start and Update do nothing.
/// </summary>
[System.Serializable]
public class CamaraMenu : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject CamaraJugador;
    public UnityEngine.GameObject Menu;
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnMouseDown() {
        CamaraJugador.SetActive(false);
        Menu.SetActive(true);
    }
    public virtual void Main() {
    }
}
