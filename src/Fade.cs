/// <summary>
/// The direction of splashscreen.FadeGUITexture.
/// </summary>
public enum Fade { In, Out }
