/*
 * Shows a one-off result panel for totals stored in the PlayerPrefs key "Extract" as
 * "resources:experience". It then spawns floating counters for both totals and resets the key to
 * "0:0", so the panel is not shown again on the next load. Start decides whether to show the
 * panel. Update then waits 2 seconds, fades in for 1 second with a sine curve, holds for 2 seconds
 * and fades out for 1 second with a cosine curve.
 */
using UnityEngine;
using System;

public class ShowMessageResultLocation : MonoBehaviour 
{
	bool showPanelComplete = false;	
	public SpriteRenderer panelPC;
	public TextMesh namesPC;
	public TextMesh discrPC;

	float timer = 0f;
	float timerDelay = 0f;
	public CollectedExp collectedRes;
	public CollectedExp collectedExp;

	public FontMainMap fontMainMap;

	int resultRes;
	int resultExp;

	bool created = true;

	void Start () 
	{		
		panelPC.gameObject.SetActive( false );

		// The stored value needs integers on both sides of a colon: index 0 holds resources and
		// index 1 holds experience.
		string[] _temp = PlayerPrefs.GetString ("Extract").Split (':');		
		resultRes = Convert.ToInt32 (_temp[0]);
		resultExp = Convert.ToInt32 (_temp[1]);

		if (resultExp > 0 || resultRes > 0) 
		{
			showPanelComplete = true;
		}
	}

	void Update () 
	{
		if (showPanelComplete) 
		{
			timerDelay += Time.deltaTime;
			if( timerDelay > 2f )
			{
				float alpha = 0f;
				
				// timer is exactly 0 only on the first frame after the delay, so the panel is
				// activated and its texts are filled once.
				if( timer == 0f ){
					panelPC.gameObject.SetActive( true );
					namesPC.text = fontMainMap.forSuperBuildTXT[46];
					discrPC.text = fontMainMap.forSuperBuildTXT[47] + resultRes + fontMainMap.forSuperBuildTXT[48] + resultExp + fontMainMap.forSuperBuildTXT[49];
				}
				
				if( timer < 1 )
				{
					timer += Time.deltaTime;
					// At timer 0.5, alpha is sin 45°, about 0.71.
					alpha = (float)Math.Sin( timer * 90 * Mathf.Deg2Rad );
				}
				
				else if( timer < 3 )
				{
					timer += Time.deltaTime;
					alpha = 1;
				}
				else if( timer < 4 )
				{
					
					// The created flag makes the counters spawn and the key reset happen only once
					// during the fade-out.
					if (created) 
					{
						CreateCollectionRes (resultRes);
						CreateCollectionExp (resultExp);						
						PlayerPrefs.SetString ("Extract", "0:0");
						
						created = false;
					}
					
					timer += Time.deltaTime;
					if( timer >= 4 )
					{
						timer = 0;
						showPanelComplete = false;
						panelPC.gameObject.SetActive(false);
					}
					// At timer 3.5, alpha is cos 45°, about 0.71. After the reset to 0 the value
					// is cos(-270°), about 0, and the panel is already hidden.
					alpha = (float)Math.Cos( ( timer -3 ) * 90 * Mathf.Deg2Rad );
				}
				
				
				panelPC.color = new Color( 1, 1, 1, alpha);
				namesPC.color = new Color( 1, 0.89f, 0.58f, alpha);
				discrPC.color = new Color( 1, 0.89f, 0.58f, alpha);
			}			
		}
	}

	public void CreateCollectionRes( int cost )
	{			
		// The clone starts at x = -10. It is reparented under this object and then given its
		// target in the pos field.
		CollectedExp newCE = Instantiate(collectedRes, new Vector3(-10, 0,0), Quaternion.identity) as CollectedExp;
		newCE.transform.parent = gameObject.transform;		
		newCE.number.text = "+" + cost;		
		newCE.pos = new Vector2 (-1.5f, 2.75f);
		newCE.gameObject.SetActive (true);
	}

	public void CreateCollectionExp( int cost )
	{			
		CollectedExp newCE = Instantiate(collectedExp, new Vector3(-10, 0,0), Quaternion.identity) as CollectedExp;
		newCE.transform.parent = gameObject.transform;		
		newCE.number.text = "+" + cost + " EXP";		
		newCE.pos = new Vector2 (0.85f, 2.75f);

		// Hands the experience amount to UpPanelOptions through static fields and sets its update
		// flag.
		UpPanelOptions.addEXP = cost;
		UpPanelOptions.updateLevelCount = true;
		newCE.gameObject.SetActive (true);
	}
}
