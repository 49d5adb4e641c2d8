/*
 * Shows the castle-level reward panel from a fixed set of serialized prize tiles, one per building
 * and one per resource. ResetObj hides every tile, then SetLevelPrise turns on the tiles for the
 * given level. SAB labels a building tile with its upgrade level and SA labels a resource tile
 * with an amount. When asked, SetLevelPrise also credits resources to the static DATA totals.
 * Finally it lays the chosen tiles out in two rows according to how many were chosen, with all
 * text read from string arrays on fontMainMap.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCastlePrise : MonoBehaviour
{
	[Header("For Prise - Build")]
	public LevelCastleCorePrize lesopilka;
	public LevelCastleCorePrize kamenolomnya;
	public LevelCastleCorePrize kuznica;
	public LevelCastleCorePrize ribak;
	public LevelCastleCorePrize lodka;
	public LevelCastleCorePrize remeslennaya;
	public LevelCastleCorePrize kladoiskatel;
	public LevelCastleCorePrize kazino;
	public LevelCastleCorePrize geolog;
	public LevelCastleCorePrize liteiniy;
	public LevelCastleCorePrize koster;
	public LevelCastleCorePrize observatory;
	public LevelCastleCorePrize mostOld;
	public LevelCastleCorePrize mostNew;
	public LevelCastleCorePrize altar;
	public LevelCastleCorePrize rinok;
	public LevelCastleCorePrize fontan;
	public LevelCastleCorePrize kolodec;
	public LevelCastleCorePrize melnica;
	public LevelCastleCorePrize pole;
	public LevelCastleCorePrize pekarnya;
	public LevelCastleCorePrize ferma;
	public LevelCastleCorePrize uvelirnaya;
	public LevelCastleCorePrize monetniyDvor;
	public LevelCastleCorePrize dom1;
	public LevelCastleCorePrize dom2;

	[Header("For Prise - Resourse")]
	public LevelCastleCorePrize log;
	public LevelCastleCorePrize stone;
	public LevelCastleCorePrize clay;
	public LevelCastleCorePrize metalOre;
	public LevelCastleCorePrize goldOre;
	public LevelCastleCorePrize coal;
	public LevelCastleCorePrize grain;
	public LevelCastleCorePrize food;
	public LevelCastleCorePrize lumber;
	public LevelCastleCorePrize block;
	public LevelCastleCorePrize clayware;
	public LevelCastleCorePrize metal;
	public LevelCastleCorePrize gold;
	public LevelCastleCorePrize diamond;
	public LevelCastleCorePrize ring;
	public LevelCastleCorePrize flour;
	public LevelCastleCorePrize coins;

	[Header("For Prise - Resourse")]
	public LevelCastleCorePrize next;
	public LevelCastleCorePrize ress;
	[Header("For Prise - Add")]
	public FontMainMap fontMainMap;

	/// <summary>
	/// Hides all 45 tiles, including next and ress, which SetLevelPrise never switches back on.
	/// Running it first keeps tiles from a previously shown level from staying visible.
	/// </summary>
	public void ResetObj()
	{
		lesopilka.gameObject.SetActive(false);
		kamenolomnya.gameObject.SetActive(false);
		kuznica.gameObject.SetActive(false);
		ribak.gameObject.SetActive(false);
		lodka.gameObject.SetActive(false);
		remeslennaya.gameObject.SetActive(false);
		kladoiskatel.gameObject.SetActive(false);
		kazino.gameObject.SetActive(false);
		geolog.gameObject.SetActive(false);
		liteiniy.gameObject.SetActive(false);
		koster.gameObject.SetActive(false);
		observatory.gameObject.SetActive(false);
		mostOld.gameObject.SetActive(false);
		mostNew.gameObject.SetActive(false);
		altar.gameObject.SetActive(false);
		rinok.gameObject.SetActive(false);
		fontan.gameObject.SetActive(false);
		kolodec.gameObject.SetActive(false);
		melnica.gameObject.SetActive(false);
		pole.gameObject.SetActive(false);
		pekarnya.gameObject.SetActive(false);
		ferma.gameObject.SetActive(false);
		uvelirnaya.gameObject.SetActive(false);
		monetniyDvor.gameObject.SetActive(false);
		dom1.gameObject.SetActive(false);
		dom2.gameObject.SetActive(false);

		log.gameObject.SetActive(false);
		stone.gameObject.SetActive(false);
		clay.gameObject.SetActive(false);
		metalOre.gameObject.SetActive(false);
		goldOre.gameObject.SetActive(false);
		coal.gameObject.SetActive(false);
		grain.gameObject.SetActive(false);
		food.gameObject.SetActive(false);
		lumber.gameObject.SetActive(false);
		block.gameObject.SetActive(false);
		clayware.gameObject.SetActive(false);
		metal.gameObject.SetActive(false);
		gold.gameObject.SetActive(false);
		diamond.gameObject.SetActive(false);
		ring.gameObject.SetActive(false);
		flour.gameObject.SetActive(false);
		coins.gameObject.SetActive(false);

		next.gameObject.SetActive(false);
		ress.gameObject.SetActive(false);
	}
	/// <summary>
	/// addRes only controls the DATA credits; the tiles shown are the same either way. Cases 6 to
	/// 10 credit nothing even when addRes is true.
	/// </summary>
	public void SetLevelPrise(int levelCastle, bool addRes)
	{
		ResetObj();

		// Entry order sets the layout slot: the top row fills left to right, then the bottom row.
		// Each tile is a single object, so a field listed twice in one case would appear only at
		// its later slot; every case lists distinct fields.
		Transform[] npc;

		switch (levelCastle)
		{
			case 2:	
			// Level 2, and any value with no case of its own (0, 1 or negative), shows the
			// level-2 reward and credits its resources; levels above 10 show and credit nothing.
			default:
				if(levelCastle > 10)
				{
					// An empty array matches no layout case below, and since ResetObj has hidden
					// everything, the panel shows no reward.
					npc = new Transform[0];
					break;
				}
				// Level 2 example: ribak at level 1 gets no level label, and lesopilka and
				// kamenolomnya at level 2 show "2 " plus the quest text. Five resource tiles show
				// their amounts, giving 8 entries and the two-rows-of-four layout.
				npc = new Transform[8]{SAB(ribak,1,fontMainMap.forMenuBuildingTXT[3]),
											   SAB(lesopilka,2,fontMainMap.forMenuBuildingTXT[0]),
											   SAB(kamenolomnya,2,fontMainMap.forMenuBuildingTXT[1]),
											   SA(log,600,fontMainMap.forSuperBuildTXT[24]),
											   SA(stone,350,fontMainMap.forSuperBuildTXT[25]),
											   SA(lumber,130,fontMainMap.forSuperBuildTXT[32]),
											   SA(block,100,fontMainMap.forSuperBuildTXT[33]),
											   SA(food,500,fontMainMap.forSuperBuildTXT[31])
									   };
				// The credited amounts are written separately from the numbers passed to SA, so
				// editing a displayed amount does not change what DATA receives.
				if(addRes)
				{
					DATA.resLog += 600;
					DATA.resStone += 350;
					DATA.resLumber += 100;
					DATA.resBlock += 80;
					DATA.resFood += 500;
				}
				break;
			case 3:
				npc = new Transform[8]{SAB(kazino,1,fontMainMap.forMenuBuildingTXT[11]),//построить
											   SAB(kuznica,2,fontMainMap.forMenuBuildingTXT[2]),
											   SAB(ribak,2,fontMainMap.forMenuBuildingTXT[3]),
											   SA(clay,300,fontMainMap.forSuperBuildTXT[26]),
											   SA(stone,250,fontMainMap.forSuperBuildTXT[25]),
											   SA(lumber,100,fontMainMap.forSuperBuildTXT[32]),
											   SA(block,70,fontMainMap.forSuperBuildTXT[33]),
											   SA(coins,250,fontMainMap.forSuperBuildTXT[40])
									   };
				if(addRes)
				{
					DATA.resClay += 300;
					DATA.resStone += 250;
					DATA.resLumber += 75;
					DATA.resBlock += 50;
					DATA.resCoins += 250;
				}
				break;
			case 4:
				npc = new Transform[8]{SAB(geolog,1,fontMainMap.forMenuBuildingTXT[6]),//построить
											   SAB(remeslennaya,1,fontMainMap.forMenuBuildingTXT[10]),
											   SAB(lesopilka,3,fontMainMap.forMenuBuildingTXT[0]),
											   SAB(kamenolomnya,3,fontMainMap.forMenuBuildingTXT[1]),
											   SA(log,600,fontMainMap.forSuperBuildTXT[24]),
											   SA(stone,400,fontMainMap.forSuperBuildTXT[25]),
											   SA(food,500,fontMainMap.forSuperBuildTXT[31]),
											   SA(coins,350,fontMainMap.forSuperBuildTXT[40])
									   };
				if(addRes)
				{
					DATA.resLog += 600;
					DATA.resStone += 400;
					DATA.resFood += 500;
					DATA.resCoins += 350;
				}
				break;
			case 5:
				npc = new Transform[6]{SAB(liteiniy,1,fontMainMap.forMenuBuildingTXT[7]),//построить
											   SAB(geolog,2,fontMainMap.forMenuBuildingTXT[6]),
											   SAB(kuznica,3,fontMainMap.forMenuBuildingTXT[2]),
											   SAB(ribak,3,fontMainMap.forMenuBuildingTXT[3]),
											   SA(log,300,fontMainMap.forSuperBuildTXT[24]),
											   SA(coins,500,fontMainMap.forSuperBuildTXT[40])
									   };
				if(addRes) DATA.resCoins += 500;
				break;
			case 6:
				npc = new Transform[6]{SAB(altar,1,fontMainMap.forMenuBuildingTXT[5]),//построить
											   SAB(lodka,1,fontMainMap.forMenuBuildingTXT[4]),
											   SAB(lesopilka,4,fontMainMap.forMenuBuildingTXT[0]),
											   SAB(kamenolomnya,4,fontMainMap.forMenuBuildingTXT[1]),
											   SAB(remeslennaya,2,fontMainMap.forMenuBuildingTXT[10]),
											   SA(coins,300,fontMainMap.forSuperBuildTXT[40])
									   };
				break;
			case 7:
				npc = new Transform[8]{SAB(kladoiskatel,1,fontMainMap.forMenuBuildingTXT[9]),//построить
											   SAB(koster,1,fontMainMap.forMenuBuildingTXT[8]),
											   SAB(geolog,3,fontMainMap.forMenuBuildingTXT[6]),
											   SAB(kuznica,4,fontMainMap.forMenuBuildingTXT[2]),
											   SAB(ribak,4,fontMainMap.forMenuBuildingTXT[3]),
											   SAB(lodka,2,fontMainMap.forMenuBuildingTXT[4]),
											   SAB(liteiniy,2,fontMainMap.forMenuBuildingTXT[7]),
											   SA(coins,300,fontMainMap.forSuperBuildTXT[40])
									   };
				break;
			case 8:
				npc = new Transform[8]{SAB(observatory,1,fontMainMap.forMenuBuildingTXT[12]),//построить
											   SAB(lesopilka,5,fontMainMap.forMenuBuildingTXT[0]),
											   SAB(kamenolomnya,5,fontMainMap.forMenuBuildingTXT[1]),
											   SAB(lodka,3,fontMainMap.forMenuBuildingTXT[4]),
											   SAB(kazino,2,fontMainMap.forMenuBuildingTXT[11]),
											   SAB(kladoiskatel,2,fontMainMap.forMenuBuildingTXT[9]),
											   SAB(remeslennaya,3,fontMainMap.forMenuBuildingTXT[10]),
											   SAB(altar,2,fontMainMap.forMenuBuildingTXT[5])
									   };
				break;
			case 9:
				npc = new Transform[8]{SAB(geolog,4,fontMainMap.forMenuBuildingTXT[6]),
											   SAB(kuznica,5,fontMainMap.forMenuBuildingTXT[2]),
											   SAB(ribak,5,fontMainMap.forMenuBuildingTXT[3]),
											   SAB(lodka,4,fontMainMap.forMenuBuildingTXT[4]),
											   SAB(kladoiskatel,3,fontMainMap.forMenuBuildingTXT[9]),
											   SAB(liteiniy,3,fontMainMap.forMenuBuildingTXT[7]),
											   SAB(koster,2,fontMainMap.forMenuBuildingTXT[8]),
											   SA(coins,500,fontMainMap.forSuperBuildTXT[40])
									   };
				break;
			case 10:
				npc = new Transform[8]{SAB(mostNew,1,fontMainMap.forMenuBuildingTXT[13]),//построить
					SAB(rinok,1,fontMainMap.forMenuBuildingTXT[14]),
					SAB(lesopilka,6,fontMainMap.forMenuBuildingTXT[0]),
					SAB(kamenolomnya,6,fontMainMap.forMenuBuildingTXT[1]),
					SAB(lodka,5,fontMainMap.forMenuBuildingTXT[4]),
					SAB(kladoiskatel,4,fontMainMap.forMenuBuildingTXT[9]),
					SAB(remeslennaya,4,fontMainMap.forMenuBuildingTXT[10]),
					SAB(koster,3,fontMainMap.forMenuBuildingTXT[8])
				};
				break;
		}


		// Sets the static LockIcon flag on every call, including levels that show nothing.
		LockIcon.calculateLock = true;

		// Logs the stored DATA.levelCastle rather than the levelCastle argument, so the output can
		// differ from the level actually shown.
		print("LVL = " + DATA.levelCastle);
		// Slots sit 1.4 units apart, centred on x 0, with rows at y 0 and -1.8. For example, 8
		// tiles take x -2.1, -0.7, 0.7 and 2.1 in both rows. Lengths with no case, such as 0,
		// leave tile positions unchanged.
		switch (npc.Length)
		{
			case 6:	
				npc[0].localPosition = new Vector3(-1.4f,0,0);
				npc[1].localPosition = new Vector3(0,0,0);
				npc[2].localPosition = new Vector3(1.4f,0,0);
				
				// -1.0f - 0.4f evaluates to -1.4, matching the left slot of the top row.
				npc[3].localPosition = new Vector3(-1.0f - 0.4f,-1.8f,0);
				npc[4].localPosition = new Vector3(0,-1.8f,0);
				npc[5].localPosition = new Vector3(1.4f,-1.8f,0);
				break;
			// No level case currently builds seven entries; this layout puts four tiles on top and
			// three centred below.
			case 7:	
				npc[0].localPosition = new Vector3(-2.1f,0,0);
				npc[1].localPosition = new Vector3(-0.7f,0,0);
				npc[2].localPosition = new Vector3(0.7f,0,0);
				npc[3].localPosition = new Vector3(2.1f,0,0);
				
				npc[4].localPosition = new Vector3(-1.4f,-1.8f,0);
				npc[5].localPosition = new Vector3(0,-1.8f,0);
				npc[6].localPosition = new Vector3(1.4f,-1.8f,0);
				break;

			case 8:	
				npc[0].localPosition = new Vector3(-2.1f,0,0);
				npc[1].localPosition = new Vector3(-0.7f,0,0);
				npc[2].localPosition = new Vector3(0.7f,0,0);
				npc[3].localPosition = new Vector3(2.1f,0,0);

				npc[4].localPosition = new Vector3(-2.1f,-1.8f,0);
				npc[5].localPosition = new Vector3(-0.7f,-1.8f,0);
				npc[6].localPosition = new Vector3(0.7f,-1.8f,0);
				npc[7].localPosition = new Vector3(2.1f,-1.8f,0);
				
				break;
			default:
				break; 
		}
	}
	/// <summary>
	/// Example: numLevel 3 sets labelName to "3 " followed by forMenuQuestTXT[76], while numLevel 1
	/// or less hides the label object instead. The transform is returned so the caller can position
	/// the tile.
	/// </summary>
	Transform SAB(LevelCastleCorePrize _obj, int numLevel, string tx)
	{
		_obj.gameObject.SetActive(true);
		_obj.names.text = tx;

		if(numLevel > 1)
		{
			_obj.label.SetActive(true);
			_obj.labelName.text = numLevel + " " + fontMainMap.forMenuQuestTXT[76];
		}else{
			_obj.label.SetActive(false);
		}
		return _obj.transform;
	}
	
	/// <summary>
	/// Writes the bare number, so 600 becomes "600". Unlike SAB it never touches the label object,
	/// so its visibility stays as set on the tile.
	/// </summary>
	Transform SA(LevelCastleCorePrize _obj, int numCost, string tx)
	{
		_obj.gameObject.SetActive(true);
		_obj.names.text = tx;
		_obj.labelName.text = "" + numCost; 

		return _obj.transform;
	}
}
