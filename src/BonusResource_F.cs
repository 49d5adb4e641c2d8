/*
 * Holds one bonus slot's sprites and counter. PositionCenter makes the picture transparent and,
 * depending on darkPicture, also recenters it and clears the plane and counter, or clears the dark
 * picture and item; ShowInfo activates the plane and counter.
 */
using UnityEngine;

public class BonusResource_F : MonoBehaviour {

	public SpriteRenderer picture;
	public SpriteRenderer plane;
	public SpriteRenderer pictureDark;//если используем тёмные картинки
	public SpriteRenderer item;//иконка в бонусе
	public TextMesh counter;
	public bool darkPicture = false;
	public bool noItem = false;//если на картинке нет иконки

	void Start () {
		PositionCenter();
	}
	
	public void PositionCenter(){
		if(!darkPicture){
			picture.transform.localPosition = Vector3.zero;
			plane.color = Vector4.zero; counter.color = Vector4.zero;
		}
		else{
			pictureDark.color = (Vector4)Vector4.zero;
			if(!noItem)item.color = (Vector4)Vector4.zero;
		}
		picture.color = (Vector4)Vector4.zero;
	}


	public void ShowInfo(){
		plane.gameObject.SetActive(true);
		counter.gameObject.SetActive(true);
	}
}
