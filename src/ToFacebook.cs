/// <summary>
/// Clicking this object's collider opens a fixed web address through Application.OpenURL.
/// </summary>
[System.Serializable]
public class ToFacebook : UnityEngine.MonoBehaviour {
    public virtual void OnMouseDown() => UnityEngine.Application.OpenURL("https://www.facebook.com/solnetra");
    public virtual void Main() {
    }
}
