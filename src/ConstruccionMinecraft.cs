/*
 * Clicking this block places a copy of it one unit to one side, coloured with a material chosen by
 * a shared index, but only when the build mode is 1. OnMouseDown calls VerificoLado, which maps
 * Lado (1 to 6) to one LadoN method, and each of those passes a fixed unit direction to Colocar.
 * Colocar collects the 51 material fields into an array, picks one with
 * ConstruirPintar.ColoresCubo, clones EsteObjeto, moves the clone and sets its material.
 */
using UnityEngine;

[System.Serializable]
public class ConstruccionMinecraft : MonoBehaviour
{
  /// <summary>
  /// Template that gets cloned; its position and rotation are where each new block starts.
  /// </summary>
  public GameObject EsteObjeto;
  /// <summary>
  /// The number in each field name is the value of ConstruirPintar.ColoresCubo that selects it, so
  /// index 3 gives Color3.
  /// </summary>
  public Material Color0;
  public Material Color1;
  public Material Color2;
  public Material Color3;
  public Material Color4;
  public Material Color5;
  public Material Color6;
  public Material Color7;
  public Material Color8;
  public Material Color9;
  public Material Color10;
  public Material Color11;
  public Material Color12;
  public Material Color13;
  public Material Color14;
  public Material Color15;
  public Material Color16;
  public Material Color17;
  public Material Color18;
  public Material Color19;
  public Material Color20;
  public Material Color21;
  public Material Color22;
  public Material Color23;
  public Material Color24;
  public Material Color25;
  public Material Color26;
  public Material Color27;
  public Material Color28;
  public Material Color29;
  public Material Color30;
  public Material Color31;
  public Material Color32;
  public Material Color33;
  public Material Color34;
  public Material Color35;
  public Material Color36;
  public Material Color37;
  public Material Color38;
  public Material Color39;
  public Material Color40;
  public Material Color41;
  public Material Color42;
  public Material Color43;
  public Material Color44;
  public Material Color45;
  public Material Color46;
  public Material Color47;
  public Material Color48;
  public Material Color49;
  public Material Color50;
  /// <summary>
  /// Chooses the placement direction; any value outside 1 to 6 makes clicks place nothing.
  /// </summary>
  public int Lado;

  public void Start()
  {
  }

  public void Update()
  {
  }

  public void OnMouseDown() => this.VerificoLado();

  public void VerificoLado()
  {
    // Clicks are ignored unless ModoConstruccion.ValorModo is 1.
    if (ModoConstruccion.ValorModo != 1)
      return;
    if (this.Lado == 1)
      this.Lado1();
    if (this.Lado == 2)
      this.Lado2();
    if (this.Lado == 3)
      this.Lado3();
    if (this.Lado == 4)
      this.Lado4();
    if (this.Lado == 5)
      this.Lado5();
    if (this.Lado == 6)
      this.Lado6();
  }

  /// <summary>
  /// Offsets are one world unit: 1 up (+y), 2 left, 3 right, 4 forward (+z), 5 back, 6 down.
  /// </summary>
  public void Lado1() => this.Colocar(Vector3.up);

  public void Lado2() => this.Colocar(Vector3.left);

  public void Lado3() => this.Colocar(Vector3.right);

  public void Lado4() => this.Colocar(Vector3.forward);

  public void Lado5() => this.Colocar(Vector3.back);

  public void Lado6() => this.Colocar(Vector3.down);

  private void Colocar(Vector3 desplazamiento)
  {
    // The array is rebuilt on every placement, and its order is what ties an index to a field.
    Material[] colores =
    {
      this.Color0, this.Color1, this.Color2, this.Color3, this.Color4,
      this.Color5, this.Color6, this.Color7, this.Color8, this.Color9,
      this.Color10, this.Color11, this.Color12, this.Color13, this.Color14,
      this.Color15, this.Color16, this.Color17, this.Color18, this.Color19,
      this.Color20, this.Color21, this.Color22, this.Color23, this.Color24,
      this.Color25, this.Color26, this.Color27, this.Color28, this.Color29,
      this.Color30, this.Color31, this.Color32, this.Color33, this.Color34,
      this.Color35, this.Color36, this.Color37, this.Color38, this.Color39,
      this.Color40, this.Color41, this.Color42, this.Color43, this.Color44,
      this.Color45, this.Color46, this.Color47, this.Color48, this.Color49,
      this.Color50
    };
    int indice = ConstruirPintar.ColoresCubo;
    // An index outside 0..50 places nothing rather than throwing.
    if (indice < 0 || indice >= colores.Length)
      return;
    GameObject copia = (GameObject) Object.Instantiate(this.EsteObjeto, this.EsteObjeto.transform.position, this.EsteObjeto.transform.rotation);
    // The offset is in world space and ignores the block's rotation, so a block at (0,0,0) with
    // Lado 1 yields a copy at (0,1,0).
    copia.transform.position = copia.transform.position + desplazamiento;
    // Only the new copy is recoloured; the clicked block keeps its material.
    copia.GetComponent<Renderer>().material = colores[indice];
  }

  public void Main()
  {
  }
}
