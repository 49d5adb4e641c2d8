using UnityEngine;

/// <summary>
/// Bonus field view; Start hides the sprites and text by zeroing their colors, so a later step must
/// restore colors to show them.
/// </summary>
public class BonusResource_M : MonoBehaviour
{
	public SpriteRenderer picture;						// Спрайт картинки текущего бонусного поля
	public SpriteRenderer plane;						// Спрайт анимации поля
    public SpriteRenderer pictureDark;                  // Спрайт картинки текущего бонусного поля постоянно погашенной
    public SpriteRenderer item;                         // Спрайт предмета, выпадающего с бонусного поля

    public TextMesh counter;							// Спрайт счистка колличество переносимых предметов

	public bool darkPicture;							// Тёмная картинка
    public bool noItem;                                 // Нет предметов

    void Start ()
	{
		PositionCenter ();
	}

	/// <summary>
	/// A light field hides picture, plane and counter; a dark field hides the dark picture and,
	/// unless noItem is set, the item sprite.
	/// </summary>
	public void PositionCenter()
	{
		if (!darkPicture) 
		{
			picture.transform.localPosition = Vector3.zero;
			plane.color = Vector4.zero;
			counter.color = Vector4.zero;	
		} else {
			pictureDark.color = Vector4.zero;
            if (!noItem)
                item.color = Vector4.zero;
        }
		picture.color = Vector4.zero;
	}

	public void ShowInfo()
	{
		plane.gameObject.SetActive (true);
		counter.gameObject.SetActive (true);
	}
}
