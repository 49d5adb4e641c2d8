/*
 * Holds TextMesh references for a building name label and a set of resource labels, with no logic
 * of its own; nothing here sets their text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProductionPanel : MonoBehaviour
{
    /// <summary>
    /// Unity serializes these public fields, so they are assigned in the Inspector; any left
    /// unassigned stay null, and writing to them throws.
    /// </summary>
    public TextMesh namesBuild;
    public TextMesh resWood;
    public TextMesh resDosk;
    public TextMesh resValu;
    public TextMesh resBloc;
    public TextMesh resGlin;
    public TextMesh resPosud;
    public TextMesh resZerno;
    public TextMesh resMuka;
    public TextMesh resUgol;
    public TextMesh resMeta;
    public TextMesh resMetalOre;
    public TextMesh resZolo;
    public TextMesh resZoloOre;
    public TextMesh resAlma;
    public TextMesh resKolc;
    public TextMesh resCoin;
    public TextMesh resFood;
}
