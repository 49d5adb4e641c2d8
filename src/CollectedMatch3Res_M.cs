/*
 * Shows a resource popup that rises from positionRes and fades, then removes itself after three
 * seconds.
 */
using UnityEngine;

public class CollectedMatch3Res_M : MonoBehaviour {


	
	public Sprite clay;
	public Sprite stone; 
	public Sprite ugol;
	public Sprite metalOre;
	public Sprite goldOre;
	public Sprite diamond;
	


	public SpriteRenderer icon;
	public SpriteRenderer glow;
	public TextMesh number;
	
	private float timer;


	public Vector2 positionRes;



	// Update is called once per frame
	void Update () {
		
		// Alpha is 1.5-timer/2: it stays at or above 1 for the first second and reaches 0 at three
		// seconds, the same moment Destroy runs.
		timer+=Time.deltaTime; 
		
		//fadeout
		icon.color=new Color(1,1,1,1.5f-timer/2);
		glow.color=new Color(0,0,0,(1.5f-timer/2)*.4f);
		number.color=new Color(1,.9f,.58f,1.5f-timer/2);
		
		//move
		gameObject.transform.localPosition=new Vector3(positionRes.x,
			positionRes.y+timer/2,
			0);
		
		//destroy
		if(timer>=3f){
			
			Destroy(gameObject);
			
		}//if destroy
		
	}//Update




	
}//CollectedMatch3Res_M
