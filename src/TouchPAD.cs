/// <summary>
/// When a press that began on this object's collider is released, loads the scene named by
/// levelToLoad.
/// </summary>
[System.Serializable]
public class TouchPAD : UnityEngine.MonoBehaviour {
    public string levelToLoad;
    public virtual void OnMouseUp() => UnityEngine.Application.LoadLevel(levelToLoad);
    public virtual void Main() {
    }
}
