/// <summary>
/// Clicking this object's collider opens a fixed app store page through Application.OpenURL.
/// </summary>
[System.Serializable]
public class ToRATE : UnityEngine.MonoBehaviour {
    public virtual void OnMouseDown() => UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.SolneTra.GeometryCUBE");
    public virtual void Main() {
    }
}
