/// <summary>
/// Toggles a UI panel open: Start shows it closed with Boton1 visible, and clicking this object's
/// collider reveals Panel and swaps Boton1 for Boton2.
/// </summary>
[System.Serializable]
public class AbrirPanel : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Panel;
    public UnityEngine.GameObject Boton1;
    public UnityEngine.GameObject Boton2;
    public virtual void Start() {
        Panel.SetActive(false);
        Boton1.SetActive(true);
        Boton2.SetActive(false);
    }
    public virtual void Update() {
    }
    public virtual void OnMouseDown() {
        Panel.SetActive(true);
        Boton1.SetActive(false);
        Boton2.SetActive(true);
    }
    public virtual void Main() {
    }
}
