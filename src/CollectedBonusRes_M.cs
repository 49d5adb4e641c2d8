using UnityEngine;

/// <summary>
/// Popup that rises and fades for three seconds and then destroys itself.
/// </summary>
public class CollectedBonusRes_M : MonoBehaviour {
	
	public SpriteRenderer icon;
	public SpriteRenderer glow;
	public TextMesh number;

	private float timer;



	// Update is called once per frame
	void Update () {

		// Alpha 1.5 - t/2 stays above 1 (fully opaque) until t reaches 1, then drops to 0 at t =
		// 3, when the destroy fires.
		timer+=Time.deltaTime;

		//fadeout
		icon.color=new Color(1,1,1,1.5f-timer/2);
		glow.color=new Color(0,0,0,(1.5f-timer/2)*.4f);
		number.color=new Color(1,.9f,.58f,1.5f-timer/2);
		
		//move
		gameObject.transform.localPosition=new Vector3(0f,1f+timer/2,0f);

		//destroy
		if(timer>=3f){
			
			Destroy(gameObject);
			
		}//if destroy

	}//Update
	



}//CollectedBonusRes_M
