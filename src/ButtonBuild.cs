/*
 * Holds Inspector-assigned sprites, text materials and renderers for a set of build buttons, plus
 * yes, no and coin controls. It declares no methods of its own.
 */
using UnityEngine;

public class ButtonBuild : MonoBehaviour {
    /// <summary>
    /// These are active and clicked sprite pairs in big, normal and red variants.
    /// </summary>
    public Sprite butActiveBig;
    public Sprite butClickBig;

    public Sprite butActive;
    public Sprite butClick;

    public Sprite butActiveRed;
    public Sprite butClickRed;

    /// <summary>
    /// These are paired text materials for the normal and clicked states.
    /// </summary>
    public Material textRU;
    public Material textRUClick;

    public SpriteRenderer butLesopilka, butKamenolomny, butKuznica, butDomGeolog, butRemeslenaya, butInstrument, butPlavilnya, butKoster, butDomKladoisk, butDomRibak;
    public SpriteRenderer butLodka, butObservatory, butMost, butRinok, butFontan, butPole, butKolodec, butMelnica, butPecarnya, butFerma; 
    public SpriteRenderer butUvelirnaya, butMonetniyDvor, butDom1, butDom2, butDoroga, butZamok, butYes, butYesNoRes, butYesCoin, coinImage, butNo;

    public MeshRenderer textLesopilka, textKamenolomny, textKuznica, textDomGeolog, textRemeslenaya, textInstrument, textPlavilnya, textKoster, textDomKladoisk, textDomRibak;
    public MeshRenderer textLodka, textObservatory, textMost, textRinok, textFontan, textPole, textKolodec, textMelnica, textPecarnya, textFerma; 
    public MeshRenderer textUvelirnaya, textMonetniyDvor, textDom1, textDom2, textDoroga, textZamok;
    /// <summary>
    /// These are text meshes for the yes, no and coin buttons' labels.
    /// </summary>
    public TextMesh textYes, textNoYes, textYesCoin, textNo;
} 
