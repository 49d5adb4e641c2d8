/*
 * Holds inspector-set text meshes and a label object for showing a prize.
 */
using UnityEngine;

public class LevelCastleCorePrize : MonoBehaviour
{
    /// <summary>
    /// Название награды.
    /// </summary>
    public TextMesh names;

    public GameObject label;

    public TextMesh labelName;
}
