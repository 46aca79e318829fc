[System.Serializable]
public class splashscreen : UnityEngine.MonoBehaviour {
    public UnityEngine.GUITexture guiObject;
    public float fadeTime;
    public int nextscene;
    public splashscreen() {
        fadeTime = 1f;
        nextscene = 1;
    }
    public virtual System.Collections.IEnumerator Start() {
        UnityEngine.Color color = guiObject.color;
        // Alpha is zeroed before the first wait so the texture stays hidden until the fade-in.
        color.a = 0;
        guiObject.color = color;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        yield return StartCoroutine_Auto(FadeGUITexture(guiObject, fadeTime, Fade.In));
        yield return new UnityEngine.WaitForSeconds(0.25f);
        yield return StartCoroutine_Auto(FadeGUITexture(guiObject, fadeTime, Fade.Out));
        yield return new UnityEngine.WaitForSeconds(0.25f);
        // nextscene is a build index and defaults to 1.
        UnityEngine.Application.LoadLevel(nextscene);
    }
    public virtual System.Collections.IEnumerator FadeGUITexture(UnityEngine.GUITexture guiObject, float timer, Fade fadeType) {
        float start = fadeType == Fade.In ? 0 : 1f, end = fadeType == Fade.In ? 1f : 0;
        // step is 1/timer, so fadeTime 1 takes about one second, or 60 frames at 60 fps.
        // The check runs before the increment, so the last frame overshoots to 1 or more and Lerp
        // clamps it to end.
        for (float i = 0, step = 1f / timer; i < 1f;) {
            i += step * UnityEngine.Time.deltaTime;
            UnityEngine.Color color = guiObject.color;
            // Peak alpha is 0.5, not 1, so fully faded in means alpha 0.5.
            color.a = UnityEngine.Mathf.Lerp(start, end, i) * 0.5f;
            guiObject.color = color;
            yield return null;
        }
    }
    public virtual void Main() {
    }
}
