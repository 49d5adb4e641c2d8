/*
 * Holds the sprites and counter of one bonus slot and resets them to a hidden state; darkPicture
 * chooses which sprites are blanked.
 */
using UnityEngine;

public class BonusResource_P : MonoBehaviour {

    public SpriteRenderer picture; //Картінка Бонусу.
    public SpriteRenderer plane; //Картінка Бонусу.
    public SpriteRenderer pictureDark; //Тимна Картінка.
    public SpriteRenderer item; //Картінка предмета зебраного.

    public TextMesh counter; //Каунтер Бонусу.

    public bool darkPicture; 
    public bool noItem;

	void Start ()
    {
        PositionCenter();
	}
    /// <summary>
    /// Vector4.zero converts to a fully transparent colour; the plane and counter are blanked, and
    /// the picture recentred, only without darkPicture.
    /// </summary>
    public void PositionCenter()
    {
        if (!darkPicture)
        {
            picture.transform.localPosition = Vector3.zero;
            plane.color = Vector4.zero;
            counter.color = Vector4.zero;
        }
        else
        {
            pictureDark.color = Vector4.zero;
            if (!noItem)
            {
                item.color = Vector4.zero;
            }
        }
        picture.color = Vector4.zero;
    }
    public void ShowInfo()
    {
        plane.gameObject.SetActive(true);
        counter.gameObject.SetActive(true);
    }
}
