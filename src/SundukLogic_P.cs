using UnityEngine;

/// <summary>
/// Decides when a chest or key should appear: each counter is compared with three random thresholds
/// kept in PlayerPrefs under "SundukKeyP".
/// </summary>
public class SundukLogic_P : MonoBehaviour 
{
	/// <summary>
	/// A true gate means its threshold has not fired yet in the current round.
	/// </summary>
	public bool[] gateNumSunduk=new bool[3];//доступность двери для создания сундука
	public bool[] gateNumKey=new bool[3];//доступность двери для создания ключа
	public static int numCellCreateKey=0,//счетчик до создания ключа
	numCellCreateSunduk=0;//счетчик до создания сундука
	public int[] tempNumS; //для выбора порядкового номера двери в помощь gateNumSunduk[]
	public int[] tempNumK; //для выбора порядкового номера двери в помощь gateNumKey[]
	public int[] maxNumCellSund; //максимальное значение ячейки для создания следующей двери 
	public int[] maxNumCellKey; //максимальное значение ячейки для создания следующей двери 
	public bool createNowSunduk,createNowKey;//проверка для создания сундука или ключа
	public int nCCSunduk,nCCKey;
	/// <summary>
	/// Below building level 1 no tables are set and nothing is loaded, so the checks below would
	/// have no thresholds to read.
	/// </summary>
	void Start()
	{	if (DATAPole.build_kladoiskatel>0) {//от lvl>0
			// Round length for each building level 1 to 10, indexed by level-1; higher levels give
			// shorter rounds.
			maxNumCellSund=new int[10]{9000,8250,7500,6750,//макс
				6000,5250,4500,3750,3000,2250};
			maxNumCellKey=new int[10]{10350,9500,8600,7750,//макс
				6900,6000,5150,4300,3450,2600};
			LoadNumCell();
		}
	}
	void Update()//debug
	{
		nCCSunduk=numCellCreateSunduk;
		nCCKey=numCellCreateKey;
	}
	public void LoadNumCell()
	{
		// Layout is eight colon-separated integers: chest thresholds 0-2, chest counter 3, key
		// thresholds 4-6, key counter 7; fewer fields cause an index error.
		string[] startSearch1 = PlayerPrefs.GetString ("SundukKeyP").Split (':');//[0][1][2][3][4][5][6][7]
		//0-2:рандомный порядок сундука, [3]:счетчик сундука, [4-6]:рандомный порядок ключа, [7]:счетчик ключа
		tempNumS=new int[3];
		tempNumK=new int[3];
		numCellCreateSunduk=System.Convert.ToInt32(startSearch1[3]);//ведение ячейки к созданию нужно сунд
		print (numCellCreateSunduk);
		numCellCreateKey=System.Convert.ToInt32(startSearch1[7]);//ведение ячейки к созданию ключа
		for(int j=0; j<3; j++)
		{
			gateNumSunduk[j]=true;
			tempNumS[j]=System.Convert.ToInt32(startSearch1[j]);//значение порядка сундуков
			// Thresholds the counter already reached are closed so they do not fire again after
			// loading.
			if (numCellCreateSunduk >= tempNumS[j]) 
			{//если ячейка прогрессивоной больше или равна значению двери
				gateNumSunduk[j] = false;
			}
		}
		for(int j=0; j<3; j++)
		{
			gateNumKey[j]=true;
			tempNumK[j]=System.Convert.ToInt32(startSearch1[j+4]);//значение порядка ключей
		if (numCellCreateKey >= tempNumK[j]) {//если ячейка прогрессивоной больше или равна значению двери
				gateNumKey[j]=false;
			}
		}
	}
	/// <summary>
	/// Keeps the stored thresholds and writes back only the two current counters.
	/// </summary>
	public static void SaveNumCell()//сохранить и сделать записи!
	{
		string[] startSearch1 = new string[8];
		int[] gsn=new int[8];
		startSearch1 = PlayerPrefs.GetString ("SundukKeyP").Split (':');//startSearch [0][1][2][3][4][5][6][7]
		for(int i=0; i<8; i++)//записываю в числовую переменную из текстовой
			gsn[i]=System.Convert.ToInt32(startSearch1[i]);//0-2:рандомный порядок сундука запертый
		string str="";//запись результата
		str+=gsn[0]+":";
		str+=gsn[1]+":";
		str+=gsn[2]+":";
		str+=numCellCreateSunduk+":";
		str+=gsn[4]+":";
		str+=gsn[5]+":";
		str+=gsn[6]+":";
		str+=numCellCreateKey+"";
		PlayerPrefs.SetString("SundukKeyP",str);
		DATAPole.SaveSundukKey();
	}
	public void CalculateChanceCreate()//расчет запаса порядковой ячейки для построки и создания сундука или ключа
	{
		SSSunduk();
		SSKey();
	}
	public void SSSunduk()//запас для построки и создания гарантированного сундука
	{
		// At most one threshold fires per call; the fields are ordered largest first, so when
		// several are due the largest is closed first and the rest on later calls.
		if (numCellCreateSunduk >= tempNumS [0]&&gateNumSunduk[0]) {//наше значение
			gateNumSunduk [0] = false;
			createNowSunduk = true;
		} else {
		if (numCellCreateSunduk >= tempNumS [1]&&gateNumSunduk[1]) {//наше значение
				gateNumSunduk [1] = false;
				createNowSunduk = true;
			} else {
			if (numCellCreateSunduk >= tempNumS [2]&&gateNumSunduk[2]) {//наше значение
					gateNumSunduk [2] = false;
					createNowSunduk = true;
				} else {//Обнуление
			// Only when no threshold fires and the counter has passed the level's round length are
			// three new thresholds drawn and the counter reset to zero.
			if (numCellCreateSunduk>maxNumCellSund[DATAPole.build_kladoiskatel-1]) {
						string[] startSearch1 = new string[8];
						int[] gsn=new int[8];
						startSearch1 = PlayerPrefs.GetString ("SundukKeyP").Split (':');//[0][1][2][3][4][5][6][7]
						for(int i=0;i<8;i++)//записываю в числовую переменную из текстовой
							gsn[i]=System.Convert.ToInt32(startSearch1[i]);//0-6:рандомные результаты
			Vector3 vector3=RandomPoryadok(maxNumCellSund[DATAPole.build_kladoiskatel-1]);//значения на сундуки
			string str ="";//запись результата
			// Stored smallest first; the key fields and key counter are carried over unchanged.
			str+=(int)vector3.z+":"; str+=(int)vector3.y+":"; str+=(int)vector3.x+":"; str+=0+":";
			str+=gsn[4]+":"; str+=gsn[5]+":"; str+=gsn[6]+":"; str+=numCellCreateKey+"";
						PlayerPrefs.SetString("SundukKeyP",str);
						numCellCreateSunduk=0;//обнуляю свой счетик
						gateNumSunduk=new bool[3]{true,true,true};//разрешение на создание сундука
						tempNumS=new int[3]{(int)vector3.z,(int)vector3.y,(int)vector3.x};//значения на сундуки
						}
				}
		}		}
	}
	public void SSKey()//запас для построки и создания ключа
	{
		if (numCellCreateKey >= tempNumK [0]&&gateNumKey[0]) {//наше значение
			   	    gateNumKey [0] = false;
				    createNowKey = true;//создание ключа
		} else {
		if (numCellCreateKey >= tempNumK [1]&&gateNumKey[1]) {//наше значение
			   	    gateNumKey [1] = false;
				    createNowKey = true;//создание ключа
			} else {
			if (numCellCreateKey >= tempNumK [2]&&gateNumKey[2]) {//наше значение
			   	    gateNumKey [2] = false;
				    createNowKey = true;//создание ключа
				} else {//Обнуление
			if (numCellCreateKey>maxNumCellKey[DATAPole.build_kladoiskatel-1]) {
						string[] startSearch1 = new string[8];
						int[] gsn=new int[8];
						startSearch1 = PlayerPrefs.GetString ("SundukKeyP").Split (':');//[0][1][2][3][4][5][6][7]
						for(int i=0;i<8;i++)//записываю в числовую переменную из текстовой
							gsn[i]=System.Convert.ToInt32(startSearch1[i]);//0-6:рандомные результаты
			Vector3 vector3=RandomPoryadok(maxNumCellKey[DATAPole.build_kladoiskatel-1]);//значения на ключи
			string str="";//запись результата
			str+=gsn[0]+":"; str+=gsn[1]+":"; str+=gsn[2]+":"; str+=numCellCreateSunduk+":";
			str+=(int)vector3.z+":"; str+=(int)vector3.y+":"; str+=(int)vector3.x+":"; str+=0+"";
						PlayerPrefs.SetString("SundukKeyP",str);
						numCellCreateKey=0;//обнуляю свой счетик
						gateNumKey=new bool[3]{true,true,true};//разрешение на создание ключа
						tempNumK=new int[3]{(int)vector3.z,(int)vector3.y,(int)vector3.x};//значения на ключй
				}
		}		}
		}
	}
	/// <summary>
	/// Returns three distinct random numbers from 1 to max, sorted as x greater than y greater than
	/// z, e.g. draws 5, 9, 2 give (9,5,2); max must be at least 3 or the loops never end.
	/// </summary>
	private Vector3 RandomPoryadok(int max)//рандомный порядок возвращает вектор
	{
		Vector3 returner;
		bool ipo=true;//рандомный бул 
		int g1=Random.Range(1,max+1);
		int g2=0; int g3=0;
		while (ipo) {
			g2=Random.Range(1,max+1);
			if(g2!=g1) ipo=false;
		}
		ipo=true;
		while (ipo) {
			g3=Random.Range(1,max+1);
			if(g3!=g2 && g3!=g1) ipo=false;
		}
		if(g1>g2) {
			if(g3>g2) {
				if(g3>g1) returner=new Vector3(g3,g1,g2);
				else returner=new Vector3(g1,g3,g2);
			} else returner=new Vector3(g1,g2,g3);
		} else {
			if (g3>g1) {
				if(g3>g2) returner=new Vector3(g3,g2,g1);
				else returner=new Vector3(g2,g3,g1);
			} else returner=new Vector3(g2,g1,g3);
		}
		return returner;
	}
}
