/*
 * Fills a resource window with current counts read from the static DATA fields and switches each
 * item's icon between two sprite sets. OpenWindow activates the window and then writes every label
 * in one pass. Six basic resources always show their number. Ten others show their number and the
 * OP sprite only when their count is above zero or a DATA building requirement is met; otherwise
 * they show "-" with the BL sprite. CloseWindow only deactivates the window. Labels are written
 * only inside OpenWindow, so nothing in this class refreshes them while the window stays open.
 */
using UnityEngine;

public class PanelResourse : MonoBehaviour {

		/// <summary>
		/// Root object that OpenWindow and CloseWindow show and hide.
		/// </summary>
		public GameObject window;
		public SpriteRenderer butExit;
		public SpriteRenderer resMetalOre;
		public SpriteRenderer resCoal;
		public SpriteRenderer resGoldOre;
		public SpriteRenderer resGrain;
		public SpriteRenderer resClayware;
		public SpriteRenderer resMetal;
		public SpriteRenderer resGold;
		public SpriteRenderer resDiamond;
		public SpriteRenderer resRing;
		public SpriteRenderer resFlour;
		
		/// <summary>
		/// Sprites assigned while a resource is still locked, always paired with a "-" label.
		/// </summary>
		public Sprite resMetalOreBL;
		public Sprite resCoalBL;
		public Sprite resGoldOreBL;
		public Sprite resGrainBL;
		public Sprite resClaywareBL;
		public Sprite resMetalBL;
		public Sprite resGoldBL;
		public Sprite resDiamondBL;
		public Sprite resRingBL;
		public Sprite resFlourBL;
		
		/// <summary>
		/// Sprites assigned once a resource has stock or its building requirement is met.
		/// </summary>
		public Sprite resMetalOreOP;
		public Sprite resCoalOP;
		public Sprite resGoldOreOP;
		public Sprite resGrainOP;
		public Sprite resClaywareOP;
		public Sprite resMetalOP;
		public Sprite resGoldOP;
		public Sprite resDiamondOP;
		public Sprite resRingOP;
		public Sprite resFlourOP;
		
		/// <summary>
		/// Count labels; the first six receive a number on every open, the rest may receive "-"
		/// instead.
		/// </summary>
		public TextMesh resLogTx;
		public TextMesh resStoneTx;
		public TextMesh resClayTx;
		public TextMesh resMetalOreTx;
		public TextMesh resCoalTx;
		public TextMesh resGoldOreTx;
		public TextMesh resGrainTx;
		public TextMesh resFoodTx;
		public TextMesh resLumberTx;
		public TextMesh resBlockTx;
		public TextMesh resClaywareTx;
		public TextMesh resMetalTx;
		public TextMesh resGoldTx;
		public TextMesh resDiamondTx;
		public TextMesh resRingTx;
		public TextMesh resFlourTx;


	public void OpenWindow () 
	{
		window.SetActive (true);
		
		// Appending "" turns each numeric count into its string form for the TextMesh.
		resLogTx.text = DATA.resLog + "";
		resStoneTx.text = DATA.resStone + "";
		resClayTx.text = DATA.resClay + "";
		resFoodTx.text = DATA.resFood + "";
		resLumberTx.text = DATA.resLumber + "";
		resBlockTx.text = DATA.resBlock + "";
		
		// A positive stock unlocks the entry on its own, even when the building requirement below
		// is not met, so items held in stock are never hidden behind "-".
		if(DATA.resMetalOre > 0)
		{
			resMetalOreTx.text = DATA.resMetalOre + "";
			resMetalOre.sprite = resMetalOreOP;
		}
		else
		{
			// The build_geolog threshold differs per resource: 2 for coal, 3 for metal ore, 5 for
			// gold ore, 7 for diamond. For example, with build_geolog at 4 and no stock, metal ore
			// and coal show "0", while gold ore and diamond show "-".
			if(DATA.build_geolog >=3)
			{
				resMetalOreTx.text = DATA.resMetalOre + "";
				resMetalOre.sprite = resMetalOreOP;
			}
			else
			{
				resMetalOreTx.text = "-";
				resMetalOre.sprite = resMetalOreBL;
			}
		}
		
		if(DATA.resCoal > 0)
		{
			resCoalTx.text = DATA.resCoal + "";
			resCoal.sprite = resCoalOP;
		}
		else
		{
			if(DATA.build_geolog >= 2)
			{
				resCoalTx.text = DATA.resCoal + "";
				resCoal.sprite = resCoalOP;
			}
			else
			{
				resCoalTx.text = "-";
				resCoal.sprite = resCoalBL;
			}
		}
		if(DATA.resGoldOre > 0)
		{
			resGoldOreTx.text = DATA.resGoldOre + "";
			resGoldOre.sprite = resGoldOreOP;
		}
		else
		{
			if(DATA.build_geolog >=5)
			{
				resGoldOreTx.text = DATA.resGoldOre + "";
				resGoldOre.sprite = resGoldOreOP;
			}
			else
			{
				resGoldOreTx.text = "-";
				resGoldOre.sprite = resGoldOreBL;
			}
		}


		if(DATA.resGrain > 0)
		{
			resGrainTx.text = DATA.resGrain + "";
			resGrain.sprite = resGrainOP;
		}
		else
		{
			// Grain, clayware, ring and flour each unlock when a single building count is above
			// zero, not when a level is reached.
			if(DATA.build_pole > 0)
			{
				resGrainTx.text = DATA.resGrain + "";
				resGrain.sprite = resGrainOP;
			}
			else
			{
				resGrainTx.text = "-";
				resGrain.sprite = resGrainBL;
			}
		}
		
		if(DATA.resClayware > 0)
		{
			resClaywareTx.text = DATA.resClayware + "";
			resClayware.sprite = resClaywareOP;
		}
		else
		{
			if(DATA.build_remeslennaya > 0)
			{
				resClaywareTx.text = DATA.resClayware + "";
				resClayware.sprite = resClaywareOP;
			}
			else
			{
				resClaywareTx.text = "-";
				resClayware.sprite = resClaywareBL;
			}
		}
		
		if(DATA.resMetal > 0)
		{
			resMetalTx.text = DATA.resMetal + "";
			resMetal.sprite = resMetalOP;
		}
		else
		{
			// Refined metal needs both the build_geolog level that unlocks metal ore and
			// build_liteiniy above zero; with build_geolog at 3 and build_liteiniy at 0 it still
			// shows "-".
			if(DATA.build_geolog >=3 &&  DATA.build_liteiniy > 0)
			{
				resMetalTx.text = DATA.resMetal + "";
				resMetal.sprite = resMetalOP;
			}
			else
			{
				resMetalTx.text = "-";
				resMetal.sprite = resMetalBL;
			}
		}
		
		if(DATA.resGold > 0)
		{
			resGoldTx.text = DATA.resGold + "";
			resGold.sprite = resGoldOP;
		}
		else
		{
			// Same pairing as metal, but using the gold ore threshold of 5.
			if(DATA.build_geolog >=5 && DATA.build_liteiniy > 0)
			{
				resGoldTx.text = DATA.resGold + "";
				resGold.sprite = resGoldOP;
			}
			else
			{
				resGoldTx.text = "-";
				resGold.sprite = resGoldBL;
			}
		}
		
		if(DATA.resDiamond > 0)
		{
			resDiamondTx.text = DATA.resDiamond + "";
			resDiamond.sprite = resDiamondOP;
		}
		else
		{
			if(DATA.build_geolog >=7)
			{
				resDiamondTx.text = DATA.resDiamond + "";
				resDiamond.sprite = resDiamondOP;
			}
			else
			{
				resDiamondTx.text = "-";
				resDiamond.sprite = resDiamondBL;
			}
		}
		
		if(DATA.resRing > 0)
		{
			resRingTx.text = DATA.resRing + "";
			resRing.sprite = resRingOP;
		}
		else
		{
			if(DATA.build_uvelirnaya > 0)
			{
				resRingTx.text = DATA.resRing + "";
				resRing.sprite = resRingOP;
			}
			else
			{
				resRingTx.text = "-";
				resRing.sprite = resRingBL;
			}
		}
		
		if(DATA.resFlour > 0)
		{
			resFlourTx.text = DATA.resFlour + "";
			resFlour.sprite = resFlourOP;
		}
		else
		{
			if(DATA.build_melnica > 0)
			{
				resFlourTx.text = DATA.resFlour + "";
				resFlour.sprite = resFlourOP;
			}
			else
			{
				resFlourTx.text = "-";
				resFlour.sprite = resFlourBL;
			}
		}

	}
	public void CloseWindow()
	{
		window.SetActive (false);
	}
}
