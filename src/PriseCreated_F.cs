/*
 * Pays out a bonus prize in two timed steps after GiveBonus. First a resource popup adds cost to
 * the DATAForest total chosen by the shared static NeedRes and saves it; 1.5 seconds later an
 * experience popup adds exp. BonusLogicRes_F.PriseCalculate sets the type, cost and exp
 * beforehand.
 */
using UnityEngine;

public class PriseCreated_F : MonoBehaviour {
	public ControlUI_F controlUI;
	/// <summary>
	/// Static, so BonusLogicRes_F sets it without holding a reference; it picks the sprite and the
	/// DATAForest total credited.
	/// </summary>
	public static Flag NeedRes = Flag.Coin;
	public enum Flag
	{
		Coin,
		Eat,
		Log,
		Lumber
	}
	
	public int cost;
	public int exp;
	public Sprite coin;
	public Sprite eat;
	public Sprite log;
	public Sprite lumber;

	public CollectedBonusRes_F collectedBonusRes;
	public CollectedBonusExp_F collectedBonusExp;
	public ParticleEmitter starFlashV;
	public ParticleEmitter glowFlashV;

	public ParticleEmitter starFlashR;
	public ParticleEmitter glowFlashR;
	[HideInInspector]
	public bool collectedResExp = false;
	[HideInInspector]
	public float timerResExp = 0f;
	[HideInInspector]
	public byte stepTimerResExp = 0;//0-create res, 1-create exp

	void Update () {
		//вылетают награды
		if(collectedResExp){
			// Each step creates its popup only on the frame its timer is still 0. After 1.5
			// seconds the timer resets for the next step, and after step 1 the sequence stops and
			// rearms.
			if(timerResExp <= 0f){
				switch(stepTimerResExp){
					case 0: CreateCollectionRes(); break;
					case 1: CreateCollectionExp(); break;
				}
			}

			timerResExp += Time.deltaTime;

			if(timerResExp >= 1.5f){
				timerResExp = 0f;
				stepTimerResExp++;
				if(stepTimerResExp == 2){
					collectedResExp = false;
					stepTimerResExp = 0;
				}
			}
		}
	}

	public void GiveBonus(){
		collectedResExp = true;
	}

	public void CreateCollectionRes(){
		CollectedBonusRes_F resGive = (CollectedBonusRes_F)Instantiate(collectedBonusRes, Vector3.zero, Quaternion.identity);
		resGive.transform.parent = gameObject.transform;
		resGive.transform.localPosition = new Vector3(0f, 1f, 0f);
		switch(NeedRes){
			case Flag.Coin: resGive.icon.sprite = coin; DATAForest.resCoins += cost; break;
			case Flag.Eat: resGive.icon.sprite = eat; DATAForest.resFood += cost; break;
			case Flag.Log: resGive.icon.sprite = log; DATAForest.resLog += cost; break;
			case Flag.Lumber: resGive.icon.sprite = lumber; DATAForest.resLumber += cost; break;
		}
		
		controlUI.IDres = 0;
		controlUI.CalculateRes(false);
		
		DATAForest.SaveResources();
		
		resGive.number.text = "+" + cost;
		resGive.gameObject.SetActive(true);

		starFlashV.Emit(50);
		glowFlashV.Emit(13);
		SoundSystem_Forest.mainBonusSource.Play();

		StatisticGame.AddSobRes(cost);
	}

	public void CreateCollectionExp(){
		CollectedBonusExp_F Exper = (CollectedBonusExp_F)Instantiate(collectedBonusExp, new Vector3(-10f, 0f, 0f), Quaternion.identity);
		Exper.number.text = "+" + exp + " EXP";
		Exper.transform.parent = gameObject.transform;
		
		// Shifts the exp popup left as cost gains digits: cost 5 gives 0.1, 50 gives 0, 500 gives
		// -0.1 and 5000 gives -0.2, while 10000 or more keeps 0.
		float Offset = 0f;
		if(cost < 10)
			Offset = 0.1f; else
				if(cost < 100)
					Offset = 0.0f; else
						if(cost < 1000)
							Offset = -0.1f; else
								if(cost < 10000)
									Offset = -0.2f;
		
		Exper.transform.localPosition = new Vector3(Offset, 1f, 0f);
		
		DATAForest.expCountResult += exp;
		Exper.gameObject.SetActive(true);
	}
}
