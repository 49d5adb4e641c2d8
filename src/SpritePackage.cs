/*
 * Holds inspector-assigned button sprites in pairs, each a normal image plus its pressed image,
 * for green, red, plus and minus buttons.
 */
using UnityEngine;


public class SpritePackage : MonoBehaviour {
    public Sprite butGreenSmall;
    public Sprite butGreenSmallClick;

    public Sprite butGreenBig;
    public Sprite butGreenBigClick;

    public Sprite butRedSmall;
    public Sprite butRedSmallClick;

    public Sprite butRedBig;
    public Sprite butRedBigClick;

    public Sprite butPlus;
    public Sprite butPlusClick;

    public Sprite butMinus;
    public Sprite butMinusClick;
}
