using UnityEngine;
using UnityEngine.UI;

public class CompleteResourceUpgrade : MonoBehaviour {

	public CollectedRes collectedRes;
	public CollectedExp collectedExp;
	public CollectedUpgr collectedUpgr;

	public SpriteRenderer lesopilka;
	public SpriteRenderer kamenolomnya;
	public SpriteRenderer kuznica;
	public SpriteRenderer ribak;
	public SpriteRenderer lodka;
	public SpriteRenderer observatoria;
	public SpriteRenderer kazino;
	public SpriteRenderer remeslennaya;
	public SpriteRenderer kladoiskatel;
	public SpriteRenderer geolog;
	public SpriteRenderer plavilnya;
	public SpriteRenderer koster;
	public SpriteRenderer altar;
	public SpriteRenderer most;
	public SpriteRenderer pekarnya;
	public SpriteRenderer rinok;
	public SpriteRenderer fontan;
	public SpriteRenderer pole;
	public SpriteRenderer melnica;
	public SpriteRenderer ferma;
	public SpriteRenderer kolodec;
	public SpriteRenderer monetniyDvor;
	public SpriteRenderer uvelirnaja;
	public SpriteRenderer house1;
	public SpriteRenderer house2;
	public SpriteRenderer zamok;

	public static bool showIcon = false;

	public Sprite stone;
	public Sprite metal;
	public Sprite gold;
	public Sprite doski;
	public Sprite posuda;
	public Sprite ring;
	public Sprite coin;
	public Sprite muka;
	public Sprite food;
	public Sprite brevna;
	public Sprite kamni;
	public Sprite ugol;
	public Sprite metalOre;
	public Sprite goldOre;
	public Sprite glina;
	public Sprite zerno;
	public Sprite diamond;
	public Sprite completeMatUpg;
	public Sprite attentionMatUpg;

	void Start() {
		showIcon = true;
	}


	bool collectedResKoster = false;
	Transform anchorKoster;
	float timerKoster;
	byte stepTimerKoster;
	byte IDMaterial1, IDMaterial2, IDMaterial3;
	int cost1, cost2, cost3, cost4;

	void Update() {
		#if UNITY_EDITOR || UNITY_STANDALONE_WIN
		if (Input.GetKeyDown(KeyCode.R)) {
			UpPanelOptions.addEXP = 100;
			UpPanelOptions.updateLevelCount = true;
		}
		#endif

		if (showIcon) {
			VisibleIconCalculate();
			showIcon = false;
		}

		if (collectedResKoster) {
			if (timerKoster <= 0f) {
				switch (stepTimerKoster) {
				case 0:
					CreateCollectionRes(anchorKoster, IDMaterial1, cost1);
					break;
				case 1:
					CreateCollectionRes(anchorKoster, IDMaterial2, cost2);
					break;
				case 2:
					CreateCollectionRes(anchorKoster, IDMaterial3, cost3);
					break;
				case 3:
					CreateCollectionExp(anchorKoster, cost4);
					break;
				}
			}
			timerKoster += Time.deltaTime;
			if (timerKoster >= 0.75f) {
				timerKoster = 0f;
				stepTimerKoster++;
				if (stepTimerKoster == 4) {
					collectedResKoster = false;
					stepTimerKoster = 0;
				}
			}
		}
	}

	public void InVisibleIcon() {
		lesopilka.gameObject.SetActive(false);
		kamenolomnya.gameObject.SetActive(false);
		kuznica.gameObject.SetActive(false);
		ribak.gameObject.SetActive(false);
		kladoiskatel.gameObject.SetActive(false);
		geolog.gameObject.SetActive(false);
		lodka.gameObject.SetActive(false);
		remeslennaya.gameObject.SetActive(false);
		plavilnya.gameObject.SetActive(false);
		koster.gameObject.SetActive(false);
		altar.gameObject.SetActive(false);
		kazino.gameObject.SetActive(false);
		observatoria.gameObject.SetActive(false);
		most.gameObject.SetActive(false);
		rinok.gameObject.SetActive(false);
		kolodec.gameObject.SetActive(false);
		pole.gameObject.SetActive(false);
		house1.gameObject.SetActive(false);
		house2.gameObject.SetActive(false);
		melnica.gameObject.SetActive(false);
		pekarnya.gameObject.SetActive(false);
		ferma.gameObject.SetActive(false);
		uvelirnaja.gameObject.SetActive(false);
		monetniyDvor.gameObject.SetActive(false);
		fontan.gameObject.SetActive(false);
		zamok.gameObject.SetActive(false);
	}

	public void IconPicture(byte IDbuild, bool _iconAttention, bool _startProcess, bool setActive) {
		switch (IDbuild) {
		case 3: // кирпичный завод
			byte completeDiscr = (byte)PlayerPrefs.GetInt("completeDiscr");
			if (completeDiscr > 35) {
				ShortIP(kamenolomnya, new Vector3(-1.35f, -2.45f, 2f), new Vector3(-1.28f, -2.15f, 2f),
					_iconAttention, _startProcess, setActive);
			}
			break;
		case 4: // рыбный лов
			ShortIP(ribak, new Vector3(1.25f, -1.65f, 2f), new Vector3(1.32f, -1.35f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 5: // кладоискатель
			ShortIP(kladoiskatel, new Vector3(1.55f, -3.55f, 2f), new Vector3(1.55f, -3.4f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 6: // геологоразведка
			ShortIP(geolog, new Vector3(0.35f, -3.2f, 2f), new Vector3(0.45f, -3f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 7: // лодка рыбака
			ShortIP(lodka, new Vector3(1.9f, -1.4f, 2f), new Vector3(1.95f, -1.1f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 8: // ремесленная
			ShortIP(remeslennaya, new Vector3(2.8f, -3.75f, 2f), new Vector3(2.77f, -3.5f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 9: // литейный цех
			ShortIP(plavilnya, new Vector3(-0.2f, -3.8f, 2f), new Vector3(-0.23f, -3.6f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 12: // казино
			ShortIP(kazino, new Vector3(1.85f, -2.6f, 2f), new Vector3(1.85f, -2.3f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 13: // обсерватория
			ShortIP(observatoria, new Vector3(2.95f, -1.75f, 2f), new Vector3(2.95f, -1.55f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 15: // рынок
			ShortIP(rinok, new Vector3(-0.9f, 0.95f, 2f), new Vector3(-1f, 1.18f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 18: // сельхоз  мельница
			ShortIP(melnica, new Vector3(3.2f, 1.2f, 2f), new Vector3(3.13f, 1.3f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 20: // сельхоз пекарня
			ShortIP(pekarnya, new Vector3(1.35f, 0.35f, 2f), new Vector3(1.35f, 0.75f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 21: // сельхоз ферма
			ShortIP(ferma, new Vector3(3f, 2.05f, 2f), new Vector3(2.98f, 2.35f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 22: // сельхоз ювелирная
			ShortIP(uvelirnaja, new Vector3(1.45f, 2.4f, 2f), new Vector3(1.4f, 2.6f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		case 23: // сельхоз монетный двор
			ShortIP(monetniyDvor, new Vector3(-0.25f, 1.85f, 2f), new Vector3(-0.28f, 2.2f, 2f),
				_iconAttention, _startProcess, setActive);
			break;
		default:
			break;
		}
	}

	void ShortIP(SpriteRenderer building, Vector3 normPos, Vector3 offsetPos,
		bool iconAttention, bool startProcess, bool setActive) {
		if (iconAttention) {
			building.sprite = attentionMatUpg;
		} else {
			building.sprite = completeMatUpg;
		}
		if (startProcess) {
			building.transform.localPosition = offsetPos;
		} else {
			building.transform.localPosition = normPos;
		}
		building.gameObject.SetActive(setActive);
	}

	public void VisibleIconCalculate() {
		if (Build_lesopilka.compliteProduction || Build_lesopilka.compliteUpgrading) {
			lesopilka.gameObject.SetActive(true);
		} else {
			lesopilka.gameObject.SetActive(false);
		}

		byte completeDiscr = (byte)PlayerPrefs.GetInt("completeDiscr");
		if (completeDiscr > 35) {
			if (Build_kirpZavod.compliteProduction || Build_kirpZavod.compliteUpgrading || DragonSystem.build_burn_kirpZavod > 0) {
				kamenolomnya.gameObject.SetActive(true);
			} else {
				kamenolomnya.gameObject.SetActive(false);
			}
		}

		if (Build_kuznica.compliteUpgrading) {
			kuznica.gameObject.SetActive(true);
		} else {
			kuznica.gameObject.SetActive(false);
		}

		if (Build_ribak.compliteProduction || Build_ribak.compliteUpgrading || DragonSystem.build_burn_ribak > 0) {
			ribak.gameObject.SetActive(true);
		} else {
			ribak.gameObject.SetActive(false);
		}

		if (Build_kladoiskatel.compliteUpgrading || DragonSystem.build_burn_kladoiskatel > 0) {
			kladoiskatel.gameObject.SetActive(true);
		} else {
			kladoiskatel.gameObject.SetActive(false);
		}

		if (Build_geolog.compliteUpgrading || DragonSystem.build_burn_geolog > 0) {
			geolog.gameObject.SetActive(true);
		} else {
			geolog.gameObject.SetActive(false);
		}

		if (Build_lodka.compliteUpgrading || DragonSystem.build_burn_lodka > 0) {
			lodka.gameObject.SetActive(true);
		} else {
			lodka.gameObject.SetActive(false);
		}

		if (Build_remeslenaya.compliteProduction || Build_remeslenaya.compliteUpgrading || DragonSystem.build_burn_remeslennaya > 0) {
			remeslennaya.gameObject.SetActive(true);
		} else {
			remeslennaya.gameObject.SetActive(false);
		}

		if (Build_liteiniy.compliteProduction || Build_liteiniy.compliteUpgrading || DragonSystem.build_burn_liteiniy > 0) {
			plavilnya.gameObject.SetActive(true);
		} else {
			plavilnya.gameObject.SetActive(false);
		}

		if (Build_koster.compliteProduction || Build_koster.compliteUpgrading) {
			koster.gameObject.SetActive(true);
		} else {
			koster.gameObject.SetActive(false);
		}

		if (Build_altar.compliteUpgrading) {
			altar.gameObject.SetActive(true);
		} else {
			altar.gameObject.SetActive(false);
		}

		if (Build_kazino.compliteUpgrading ||
			(!Build_kazino.accessNoGame && DATA.build_kazino > 0) || DragonSystem.build_burn_kazino > 0) {
			kazino.gameObject.SetActive(true);
		} else {
			kazino.gameObject.SetActive(false);
		}

		if (Build_observatory.compliteUpgrading || DragonSystem.build_burn_observatory > 0) {
			observatoria.gameObject.SetActive(true);
		} else {
			observatoria.gameObject.SetActive(false);
		}

		if (Build_most.compliteUpgrading) {
			most.gameObject.SetActive(true);
		} else {
			most.gameObject.SetActive(false);
		}

		if (Build_rinok.compliteUpgrading || DragonSystem.build_burn_rinok > 0) {
			rinok.gameObject.SetActive(true);
		} else {
			rinok.gameObject.SetActive(false);
		}

		if (Build_kolodec.compliteUpgrading) {
			kolodec.gameObject.SetActive(true);
		} else {
			kolodec.gameObject.SetActive(false);
		}

		if (Build_pole.compliteUpgrading) {
			pole.gameObject.SetActive(true);
		} else {
			pole.gameObject.SetActive(false);
		}

		if (Build_house1.compliteUpgrading) {
			house1.gameObject.SetActive(true);
		} else {
			house1.gameObject.SetActive(false);
		}
		if (Build_house2.compliteUpgrading) {
			house2.gameObject.SetActive(true);
		} else {
			house2.gameObject.SetActive(false);
		}

		if (Build_melnica.compliteProduction || Build_melnica.compliteUpgrading || DragonSystem.build_burn_melnica > 0) {
			melnica.gameObject.SetActive(true);
		} else {
			melnica.gameObject.SetActive(false);
		}
		if (Build_pekarnya.compliteProduction || Build_pekarnya.compliteUpgrading || DragonSystem.build_burn_pekarnya > 0) {
			pekarnya.gameObject.SetActive(true);
		} else {
			pekarnya.gameObject.SetActive(false);
		}
		if (Build_ferma.compliteProduction || Build_ferma.compliteUpgrading || DragonSystem.build_burn_ferma > 0) {
			ferma.gameObject.SetActive(true);
		} else {
			ferma.gameObject.SetActive(false);
		}
		if (Build_uvelirnaya.compliteProduction || Build_uvelirnaya.compliteUpgrading || DragonSystem.build_burn_uvelirnaya > 0) {
			uvelirnaja.gameObject.SetActive(true);
		} else {
			uvelirnaja.gameObject.SetActive(false);
		}
		if (Build_monetniyDvor.compliteProduction || Build_monetniyDvor.compliteUpgrading || DragonSystem.build_burn_monetniyDvor > 0) {
			monetniyDvor.gameObject.SetActive(true);
		} else {
			monetniyDvor.gameObject.SetActive(false);
		}
		if (Build_fontan.compliteProduction || Build_fontan.compliteUpgrading) {
			fontan.gameObject.SetActive(true);
		} else {
			fontan.gameObject.SetActive(false);
		}

		if (Build_zamok.compliteUpgrading) {
			zamok.gameObject.SetActive(true);
		} else {
			zamok.gameObject.SetActive(false);
		}
	}

	public void CreateCollectionResKoster(Transform buildPos, 
		byte _IDMaterial1, byte _IDMaterial2, byte _IDMaterial3, 
		int _cost1, int _cost2, int _cost3, int _cost4) {
		for (int i = 0; i < 3; i++) {
			switch (i) {
			case 0:
				switch (_IDMaterial1) {
				case 0: IDMaterial1 = 10; break;
				case 1: IDMaterial1 = 2; break;
				case 2: IDMaterial1 = 11; break;
				case 3: IDMaterial1 = 1; break;
				case 4: IDMaterial1 = 12; break;
				case 5: IDMaterial1 = 13; break;
				case 6: IDMaterial1 = 14; break;
				}
				break;
			case 1:
				switch (_IDMaterial2) {
				case 0: IDMaterial2 = 10; break;
				case 1: IDMaterial2 = 2; break;
				case 2: IDMaterial2 = 11; break;
				case 3: IDMaterial2 = 1; break;
				case 4: IDMaterial2 = 12; break;
				case 5: IDMaterial2 = 13; break;
				case 6: IDMaterial2 = 14; break;
				}
				break;
			case 2:
				switch (_IDMaterial3) {
				case 0: IDMaterial3 = 10; break;
				case 1: IDMaterial3 = 2; break;
				case 2: IDMaterial3 = 11; break;
				case 3: IDMaterial3 = 1; break;
				case 4: IDMaterial3 = 12; break;
				case 5: IDMaterial3 = 13; break;
				case 6: IDMaterial3 = 14; break;
				}
				break;
			}
		}

		cost1 = _cost1;
		cost2 = _cost2;
		cost3 = _cost3;
		cost4 = _cost4;
		anchorKoster = buildPos;
		stepTimerKoster = 0;
		collectedResKoster = true;
	}

	public CompleteResourceRes complResRes;
	public void CreateCollectionResAndEXP(Transform buildPos, byte IDMaterial, int cost, int exp) {
		CompleteResourceRes cr = Instantiate(complResRes, Vector3.zero, Quaternion.identity, gameObject.transform) as CompleteResourceRes;
		cr.anchor = buildPos;
		cr.IDMaterialRes = IDMaterial;
		cr.costRes = cost;
		cr.costExp = exp;
		cr.gameObject.SetActive(true);
	}

	public CompleteResourceLevel complResLvl;
	public void CreateCollectionUpgrAndEXP(Transform buildPos, byte IDBuild, int exp) {
		CompleteResourceLevel cl = Instantiate(complResLvl, Vector3.zero, Quaternion.identity, gameObject.transform) as CompleteResourceLevel;
		cl.anchor = buildPos;
		cl.IDBuild = IDBuild;
		cl.costExp = exp;
		cl.gameObject.SetActive(true);
	}

	[HideInInspector]
	public Transform anchor;
	public Camera camUI;
	public Camera camGame;
	Vector2 posMin;

	public void CreateCollectionRes(Transform buildPos, byte IDMaterial, int cost) {
		anchor = buildPos;
		CollectedRes cr = Instantiate(collectedRes, new Vector3(-10f, 0f, 0f), Quaternion.identity) as CollectedRes;
		cr.gameObject.transform.parent = this.gameObject.transform;

		switch (IDMaterial) {
		case 1:
			cr.icon.sprite = stone;
			break;
		case 2:
			cr.icon.sprite = doski;
			break;
		case 3:
			cr.icon.sprite = metal;
			break;
		case 4:
			cr.icon.sprite = gold;
			break;
		case 5:
			cr.icon.sprite = posuda;
			break;
		case 6:
			cr.icon.sprite = ring;
			break;
		case 7:
			cr.icon.sprite = muka;
			break;
		case 8:
			cr.icon.sprite = coin;
			break;
		case 9:
			cr.icon.sprite = food;
			break;
		case 10:
			cr.icon.sprite = brevna;
			break;
		case 11:
			cr.icon.sprite = kamni;
			break;
		case 12:
			cr.icon.sprite = ugol;
			break;
		case 13:
			cr.icon.sprite = metalOre;
			break;
		case 14:
			cr.icon.sprite = goldOre;
			break;
		case 15:
			cr.icon.sprite = glina;
			break;
		case 16:
			cr.icon.sprite = zerno;
			break;
		case 17:
			cr.icon.sprite = diamond;
			break;
		case 18:
			cr.icon.sprite = diamond;
			break;
		}

		//cost statistic ------------
		StatisticGame.AddProdRes(cost);

		cr.number.text = "+" + cost;
		float offsetX = 0f;
		float offsetGlowX = 0f;
		float offsetPosX = 0f;
		if (cost < 10){
			offsetX = 0f;
			offsetGlowX = 0.6f;
			offsetPosX = 0.5f;
		}else if (cost < 100){
			offsetX = -0.18f;
			offsetGlowX = 0.5f;
			offsetPosX = 0.4f;
		}else if (cost < 1000){
			offsetX = -0.36f;
			offsetGlowX = 0.4f;
			offsetPosX = 0.3f;
		}else if (cost < 10000){
			offsetX = -0.54f;
			offsetGlowX = 0.3f;
			offsetPosX = 0.2f;
		}
		cr.number.gameObject.transform.localPosition = new Vector3(offsetX, 0.26f, 2f);
		cr.glow.gameObject.transform.localPosition = new Vector3(offsetGlowX,-0.03f, 2f);

		UpdatePos(cr, offsetPosX);

		cr.gameObject.SetActive(true);
	}

	public void CreateCollectionExp(Transform buildPos, int cost) {
		anchor = buildPos;
		CollectedExp cr = Instantiate(collectedExp, new Vector3(-10f, 0f, 0f), Quaternion.identity) as CollectedExp;
		cr.gameObject.transform.parent = this.gameObject.transform;
		
		cr.number.text = "+" + cost + " EXP";
		float offsetPosX = 0.5f;
		UpPanelOptions.addEXP = cost;
		UpPanelOptions.updateLevelCount = true;
		cr.number.gameObject.transform.localPosition = new Vector3(0.5f, 0.11f, 2f);
		cr.glow.gameObject.transform.localPosition = new Vector3(0.6f, -0.03f, 2f);
		
		UpdatePos(cr, offsetPosX);
		
		cr.gameObject.SetActive(true);
	}

	public void CreateCollectionUpgr(Transform buildPos, byte IDBuild) {
		anchor = buildPos;
		CollectedUpgr cr = Instantiate(collectedUpgr, new Vector3(-10f, 0f, 0f), Quaternion.identity) as CollectedUpgr;
		cr.gameObject.transform.parent = this.gameObject.transform;
		
		float offsetPosX = 0.5f;

		UpdatePos(cr, offsetPosX);
		
		cr.gameObject.SetActive(true);
	}

	public void UpdatePos (CollectedRes cr, float offset) {
		
		posMin = camUI.ScreenToWorldPoint(new Vector3(0f, 0f, 0f));
		posMin.x -= camUI.transform.position.x;
		Vector3 posObj = camGame.WorldToScreenPoint(anchor.position);
		
		float wU = Mathf.Abs(posMin.x * 2f);
		float hU = Mathf.Abs(posMin.y * 2f);
		float wL = (float)posObj.x / (float)Screen.width;
		float hL = (float)posObj.y / (float)Screen.height;
		Vector2 posH;
		posH.x = wL * wU + posMin.x;
		posH.y = hL * hU + posMin.y;
		
		cr.pos = new Vector2(posH.x - offset, posH.y + 0.4f);
	}

	public void UpdatePos (CollectedExp ce, float offset) {
		
		posMin = camUI.ScreenToWorldPoint(new Vector3(0f, 0f, 0f));
		posMin.x -= camUI.transform.position.x;
		Vector3 posObj = camGame.WorldToScreenPoint(anchor.position);
		
		float wU = Mathf.Abs(posMin.x * 2f);
		float hU = Mathf.Abs(posMin.y * 2f);
		float wL = (float)posObj.x / (float)Screen.width;
		float hL = (float)posObj.y / (float)Screen.height;
		Vector2 posH;
		posH.x = wL * wU + posMin.x;
		posH.y = hL * hU + posMin.y;
		
		ce.pos = new Vector2(posH.x - offset, posH.y + 0.4f);
	}

	public void UpdatePos (CollectedUpgr cu, float offset) {
		
		posMin = camUI.ScreenToWorldPoint(new Vector3(0f, 0f, 0f));
		posMin.x -= camUI.transform.position.x;
		Vector3 posObj = camGame.WorldToScreenPoint(anchor.position);
		
		float wU = Mathf.Abs(posMin.x * 2f);
		float hU = Mathf.Abs(posMin.y * 2f);
		float wL = (float)posObj.x / (float)Screen.width;
		float hL = (float)posObj.y / (float)Screen.height;
		Vector2 posH;
		posH.x = wL * wU + posMin.x;
		posH.y = hL * hU + posMin.y;
		
		cu.pos = new Vector2(posH.x - offset, posH.y + 0.4f);
	}
}
