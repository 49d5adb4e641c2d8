/*
 * Fades a game tile in or out by rewriting the colors of its name, panel, glow and element
 * renderers. The alpha comes from a lerp value supplied by the caller.
 */
using UnityEngine;

public class CoreKazinoGame : MonoBehaviour
{
    public TextMesh names;
    public SpriteRenderer panel;
    public SpriteRenderer glow;
    public SpriteRenderer[] elementIcon = new SpriteRenderer[4];
    public TextMesh[] elementText = new TextMesh[1];
    
    /// <summary>
    /// idGame picks which renderers the tile uses. Id 1 tints the four icons in graded greys, and
    /// id 2 tints elementText[0] instead; any other id changes nothing. Glow is scaled to a tenth
    /// and the fourth icon to 0.4, so lerp 0.5 gives glow alpha 0.05 and icon alpha 0.2.
    /// </summary>
    public void AlphaBlendColorIcon(float lerp, byte idGame)
    {
        switch (idGame)
        {
            case 1:
                names.color = new Color(1f, 0.89f, 0.58f, lerp);
                panel.color = new Color(1f, 1f, 1f, lerp);
                glow.color = new Color(1f, 1f, 1f, 0.1f * lerp);
                elementIcon[0].color = new Color(1f, 1f, 1f, lerp);
                elementIcon[1].color = new Color(0.82f, 0.82f, 0.82f, lerp);
                elementIcon[2].color = new Color(0.64f, 0.64f, 0.64f, lerp);
                elementIcon[3].color = new Color(1f, 1f, 1f, 0.4f * lerp);
                break;
            case 2:
                names.color = new Color(1f, 0.89f, 0.58f, lerp);
                panel.color = new Color(1f, 1f, 1f, lerp);
                glow.color = new Color(1f, 1f, 1f, 0.1f * lerp);
                elementText[0].color = new Color(1f, 0.89f, 0.58f, lerp);
                break;
        }
    }
}
