/*
 * Option sets for the web menu's layout style, transition effect and alignment.
 */
namespace Solrizo.UI.WebControls
{
  public enum WebMenuStyle
  {
    ClassicHorizontal=0,
    ClassicVertical=1,
    FreeStyle=2,
    TraditionalStyle=3,
    ExplorerMenu=4
  }

  public enum WebMenuEffect
  {
    None = 0,
    Fade = 1,
    Inset = 2,
    Pixelate =3,
    StretchLeftRight =4,
    StretchTopDown  = 5,
    Dissolve = 6,
    SquareIris= 7,
    Random = 8 
  }

  public enum WebMenuAlignment
  {
    None = 0,
    /// <summary>
    /// NotSet shares the value 0 with None, so the two compare equal.
    /// </summary>
    NotSet = 0,
    TopLeft =1,
    TopMiddle=2,
    TopRight =3,
    BottomLeft=4,
    BottomMiddle=5,
    BottomRight=6
  }
}
