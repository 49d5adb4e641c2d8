/*
 * Swaps the main menu between its normal view and an about window by toggling four objects in
 * opposite states, and fills the window's three texts from FontMenu in the saved language.
 */
using UnityEngine;

public class AboutPanel : MonoBehaviour
{
    public GameObject windowsAbout;
    public GameObject bigLogoGame;
    public GameObject smallLogoGame;
    public GameObject playBut;
    public SpriteRenderer butExit;

    public TextMesh names;
    public TextMesh discription;
    public TextMesh discription2;

    public FontMenu fontMenu;

    void Start () 
    {
        CloseWindow();
    }
	
  
    public void OpenWindow()
    {
        windowsAbout.SetActive(true);
        bigLogoGame.SetActive(false);
        smallLogoGame.SetActive(true);
        playBut.SetActive(false);

        // AboutTXT must run before the reads below, which take forMenuAboutTXT[0..2]; an
        // OptionsLanguage key that was never saved reads as 0.
        fontMenu.AboutTXT((byte)PlayerPrefs.GetInt("OptionsLanguage"));
        names.text = fontMenu.forMenuAboutTXT[0];
        discription.text = fontMenu.forMenuAboutTXT[1];
        discription2.text = fontMenu.forMenuAboutTXT[2];
       
        
    }
    public void CloseWindow()
    {
        windowsAbout.SetActive(false);
        bigLogoGame.SetActive(true);
        smallLogoGame.SetActive(false);
        playBut.SetActive(true);
    }
}
