/// <summary>
/// Clicking lowers the static ModoConstruccion.ValorModo by one when Lado is 1 and raises it when
/// Lado is 2; other Lado values do nothing.
/// </summary>
[System.Serializable]
public class CambiarModoClick : UnityEngine.MonoBehaviour {
    public int Lado;
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnMouseDown() {
        if (Lado == 1) ModoConstruccion.ValorModo--; else if (Lado == 2) ModoConstruccion.ValorModo++;
    }
    public virtual void Main() {
    }
}
