/*
 * Converts a target's position in the game camera's view to the matching point for the UI camera.
 * It scales the target's screen fraction across the span starting at the UI view's bottom-left
 * corner, with x taken relative to the UI camera.
 */
using UnityEngine;

public class MagnetPoint : MonoBehaviour 
{
	public Camera camUI;
	public Camera camGame;

	public Vector2 ScreenPosition(Transform anchor)
	{
		Vector2 posMin = camUI.ScreenToWorldPoint(new Vector3(0.0f,0.0f,0.0f));
		posMin.x -= camUI.transform.position.x;

		Vector3 posInViewport = camGame.WorldToScreenPoint(anchor.position);
		
		
		float offsetMax = Mathf.Abs(posMin.x*2);
		float offsetMaxY = Mathf.Abs(posMin.y*2);
		
		float proc = posInViewport.x/Screen.width;
		float procY = posInViewport.y/Screen.height;
		
		Vector2 nextPos;
		nextPos.x = proc*offsetMax + posMin.x;
		nextPos.y = procY*offsetMaxY + posMin.y;

		return nextPos;
	}
}
