/// <summary>
/// Closes the panel that AbrirPanel opens: Start and a click on this object's collider both hide
/// Panel, show Boton1 and hide Boton2, matching AbrirPanel's starting state.
/// </summary>
[System.Serializable]
public class AcerrarPanel : UnityEngine.MonoBehaviour {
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
        Panel.SetActive(false);
        Boton1.SetActive(true);
        Boton2.SetActive(false);
    }
    public virtual void Main() {
    }
}
