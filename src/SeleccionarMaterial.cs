/// <summary>
/// Clicking stores NumeroColor in the static ConstruirPintar.ColoresCubo, then closes Panel and
/// shows Boton1 instead of Boton2, as AcerrarPanel does.
/// </summary>
[System.Serializable]
public class SeleccionarMaterial : UnityEngine.MonoBehaviour {
    public int NumeroColor;
    public UnityEngine.GameObject Panel;
    public UnityEngine.GameObject Boton1;
    public UnityEngine.GameObject Boton2;
    public virtual void OnMouseDown() {
        ConstruirPintar.ColoresCubo = NumeroColor;
        Panel.SetActive(false);
        Boton1.SetActive(true);
        Boton2.SetActive(false);
    }
    public virtual void Main() {
    }
}
