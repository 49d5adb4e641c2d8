/*
 * Keeps an arrow over an object seen by the game camera. Tracking stores the target and offset and
 * turns the arrow on, and Update repositions the arrow each frame while it is active.
 */
using UnityEngine;

public class MagnetArrow : MonoBehaviour 
{
	public Camera camUI;
	public Camera camGame;
	private Vector2 posMin;
	private Vector2 offset;
	private Transform anchor;

	[Header("Иконки слежения")]
	public GameObject arrow;

	/// <summary>
	/// Takes offsetY before offsetX but stores them as (x, y). Tracking must run before the arrow
	/// is made active, since UpdatePos reads anchor.
	/// </summary>
	public void Tracking(Transform _anchor, float offsetY = 0, float offsetX = 0)
	{
		anchor = _anchor;
		offset = new Vector2(offsetX,offsetY);
		arrow.SetActive(true);
	}		
	void Update()
	{
		bool update = false;
		
		if(arrow != null)
			update = arrow.activeSelf;

		if(update)
			UpdatePos();
	}
	void UpdatePos()
	{
		posMin = camUI.ScreenToWorldPoint(new Vector3(0.0f,0.0f,0.0f));
		posMin.x -= camUI.transform.position.x;

		Vector3 posInViewport = camGame.WorldToScreenPoint(anchor.position);
		
		
		float offsetMax = Mathf.Abs(posMin.x*2);
		float offsetMaxY = Mathf.Abs(posMin.y*2);
		
		float proc = posInViewport.x/Screen.width;
		float procY = posInViewport.y/Screen.height;
		
		Vector2 nextPos;
		nextPos.x = proc*offsetMax + posMin.x;
		nextPos.y = procY*offsetMaxY + posMin.y;
		
		// Places the arrow 0.7 units below the mapped point, plus the offset, at local z 10.
		transform.localPosition =  new Vector3(nextPos.x + offset.x,nextPos.y - 0.7f + offset.y,10);
	}
}
