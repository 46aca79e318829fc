/// <summary>
/// Each frame shows Pads when ModoConstruccion.ValorModo is 0 and hides them for 1 to 3; any other
/// value leaves Pads as they are.
/// </summary>
[System.Serializable]
public class ControlPads : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Pads;
    public virtual void Start() {
    }
    public virtual void Update() => ActivarPads();
    public virtual void ActivarPads() {
        if (ModoConstruccion.ValorModo == 0) Pads.SetActive(true);
        if (ModoConstruccion.ValorModo == 1 || ModoConstruccion.ValorModo == 2 || ModoConstruccion.ValorModo == 3) Pads.SetActive(false);
    }
    public virtual void Main() {
    }
}
