/*
 * Shows the statistics window in place of the big logo and play button and fills its labels from
 * the DATAMenu counters in the language chosen in PlayerPrefs. It also computes a weighted score,
 * and CloseWindow restores the hidden objects.
 */
using UnityEngine;

public class StatisticPanel : MonoBehaviour {
	public GameObject windowsStatistic;
	public GameObject bigLogoGame;
	public GameObject smallLogoGame;
	public GameObject playCentral;
	public SpriteRenderer butExit;

	public TextMesh names;
	public TextMesh discription;
	public TextMesh discriptionNum;	
	public TextMesh namesScore;
	public TextMesh score;
	public TextMesh worldRating;
	
	public FontMenu fontMenu;
	
	void Start () {
				
	}

	public void OpenWindow(){
		windowsStatistic.SetActive(true);
		bigLogoGame.SetActive(false);
		smallLogoGame.SetActive(true);
		playCentral.SetActive(false);

		// Only language 1 fills every label; language 0 sets only the title and description, and
		// any other value leaves all of them unchanged.
		switch(PlayerPrefs.GetInt("OptionsLanguage")){
			case 0:
				names.text="Statistic";
				discription.text="ERROR-9812";
				break;

			case 1:
				names.text="Статистика";
				discription.text="Количество кликов\nСобрано ресурсов\nПроизведено ресурсов\nПостроено зданий\nУлучшено зданий\nВостановлено зданий\nВыполнено квестов\nОткрыто сундуков\nСыграно в казино\nОбмен товаров на рынке";
				discriptionNum.text=string.Empty+DATAMenu.stat_click+"\n"+DATAMenu.stat_sobRes+"\n"+DATAMenu.stat_prodRes+"\n"+DATAMenu.stat_build+"\n"+DATAMenu.stat_upBuild+"\n"+DATAMenu.stat_repBuild+"\n"+DATAMenu.stat_quest+"\n"+DATAMenu.stat_sundukOpen+"\n"+DATAMenu.stat_playCasino+"\n"+DATAMenu.stat_market;
				namesScore.text="Рейтинг";
				worldRating.text="1000 место в мировом рейтинге";
				break;
		}

		// Weighted sum of the counters; for example, 100 clicks and 2 buildings give 100 + 20000 =
		// 20100, which is shown as 2010 after the division by 10.
		long scorePoint=0;
		scorePoint+=DATAMenu.stat_click;
		scorePoint+=DATAMenu.stat_sobRes;
		scorePoint+=DATAMenu.stat_prodRes*15;
		scorePoint+=DATAMenu.stat_build*10000;
		scorePoint+=DATAMenu.stat_upBuild*15000;
		scorePoint+=DATAMenu.stat_repBuild*5000;
		scorePoint+=DATAMenu.stat_quest*1000;
		scorePoint+=DATAMenu.stat_sundukOpen*3000;
		scorePoint+=DATAMenu.stat_playCasino*500;
		scorePoint+=DATAMenu.stat_market*2;

		// The score is written whatever the language value, including values with no case above.
		score.text=string.Empty+(int)(scorePoint/10.0f);
	}
	
	public void CloseWindow(){
		windowsStatistic.SetActive(false);
		bigLogoGame.SetActive(true);
		smallLogoGame.SetActive(false);
		playCentral.SetActive(true);

	}
}
