/// <summary>
/// Adds no behavior: its only member, Main, has an empty body.
/// </summary>
[System.Serializable]
public class SelectMaterial : UnityEngine.MonoBehaviour {
    public virtual void Main() {
    }
}
