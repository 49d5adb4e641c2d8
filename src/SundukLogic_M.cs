/*
 * Decides when a chest or a key should spawn, based on two static cell counters that this class
 * never advances. CalculateChanceCreate compares each counter against three ascending thresholds
 * and sets createNowSunduk or createNowKey. Thresholds and counters persist in the PlayerPrefs
 * string "SundukKeyM" as eight colon-separated integers: three chest thresholds, the chest
 * counter, three key thresholds, then the key counter. Once all three thresholds have fired and a
 * counter passes the level's maximum, new thresholds are drawn and that counter restarts at zero.
 */
using UnityEngine;

public class SundukLogic_M : MonoBehaviour
{
	public static int numCellCreateSunduk;

	public static int numCellCreateKey;

	public int[] tempNumS;

	public int[] tempNumK;

	/// <summary>
	/// One flag per threshold. It stays true until that threshold triggers, so each threshold fires
	/// once per cycle.
	/// </summary>
	public bool[] gateNumSunduk = new bool[3];

	public bool[] gateNumKey = new bool[3];

	public int[] maxNumCellSund;

	public int[] maxNumCellKey;

	public bool createNowSunduk;

	public bool createNowKey;

	public int nCCSunduk;

	public int nCCKey;

	private void Start()
	{
		if (DATAMine.build_kladoiskatel > 0)
		{
			// These tables are set up only at level 1 or higher and are read at index level - 1,
			// so level 1 uses 9000 for chests and 10350 for keys.
			maxNumCellSund = new int[10] { 9000, 8250, 7500, 6750, 6000, 5250, 4500, 3750, 3000, 2250 };
			maxNumCellKey = new int[10] { 10350, 9500, 8600, 7750, 6900, 6000, 5150, 4300, 3450, 2600 };
			LoadNumCell();
		}
	}

	private void Update()
	{
		// Copies the static counters into instance fields every frame; nothing in this class reads
		// the copies.
		nCCSunduk = numCellCreateSunduk;
		nCCKey = numCellCreateKey;
	}

	public void LoadNumCell()
	{
		// Fields 0 to 2 and 4 to 6 are thresholds, and fields 3 and 7 are the counters.
		string[] array = PlayerPrefs.GetString("SundukKeyM").Split(':');
		tempNumS = new int[3];
		tempNumK = new int[3];
		numCellCreateSunduk = System.Convert.ToInt32(array[3]);
		numCellCreateKey = System.Convert.ToInt32(array[7]);
		for (int i = 0; i < 3; i++)
		{
			gateNumSunduk[i] = true;
			tempNumS[i] = System.Convert.ToInt32(array[i]);
			// A threshold that the saved counter has already reached is closed, so it cannot fire
			// again after loading.
			if (numCellCreateSunduk >= tempNumS[i])
			{
				gateNumSunduk[i] = false;
			}
		}
		for (int j = 0; j < 3; j++)
		{
			gateNumKey[j] = true;
			tempNumK[j] = System.Convert.ToInt32(array[j + 4]);
			if (numCellCreateKey >= tempNumK[j])
			{
				gateNumKey[j] = false;
			}
		}
	}

	/// <summary>
	/// Rewrites only the two counter fields, keeps the stored thresholds, then calls
	/// DATAMine.SaveSundukKey.
	/// </summary>
	public static void SaveNumCell()
	{
		string[] array = PlayerPrefs.GetString("SundukKeyM").Split(':');
		int[] array2 = new int[8];
		for (int i = 0; i < 8; i++)
		{
			array2[i] = System.Convert.ToInt32(array[i]);
		}
		string empty = string.Empty;
		empty = empty + array2[0] + ":";
		empty = empty + array2[1] + ":";
		empty = empty + array2[2] + ":";
		empty = empty + numCellCreateSunduk + ":";
		empty = empty + array2[4] + ":";
		empty = empty + array2[5] + ":";
		empty = empty + array2[6] + ":";
		empty += numCellCreateKey;
		PlayerPrefs.SetString("SundukKeyM", empty);
		DATAMine.SaveSundukKey();
	}

	public void CalculateChanceCreate()
	{
		SSSunduk();
		SSKey();
	}

	public void SSSunduk()
	{
		// The else-if chain lets at most one threshold fire per call. If the counter has passed
		// several thresholds, the rest fire on later calls.
		if (numCellCreateSunduk >= tempNumS[0] && gateNumSunduk[0])
		{
			gateNumSunduk[0] = false;
			createNowSunduk = true;
		}
		else if (numCellCreateSunduk >= tempNumS[1] && gateNumSunduk[1])
		{
			gateNumSunduk[1] = false;
			createNowSunduk = true;
		}
		else if (numCellCreateSunduk >= tempNumS[2] && gateNumSunduk[2])
		{
			gateNumSunduk[2] = false;
			createNowSunduk = true;
		}
		else if (numCellCreateSunduk > maxNumCellSund[DATAMine.build_kladoiskatel - 1])
		{
			string[] array = PlayerPrefs.GetString("SundukKeyM").Split(':');
			int[] array2 = new int[8];
			for (int i = 0; i < 8; i++)
			{
				array2[i] = System.Convert.ToInt32(array[i]);
			}
			Vector3 vector = RandomPoryadok(maxNumCellSund[DATAMine.build_kladoiskatel - 1]);
			string empty = string.Empty;
			empty = empty + (int)vector.z + ":";
			empty = empty + (int)vector.y + ":";
			empty = empty + (int)vector.x + ":";
			empty = empty + 0 + ":";
			empty = empty + array2[4] + ":";
			empty = empty + array2[5] + ":";
			empty = empty + array2[6] + ":";
			empty += numCellCreateKey;
			PlayerPrefs.SetString("SundukKeyM", empty);
			numCellCreateSunduk = 0;
			gateNumSunduk = new bool[3] { true, true, true };
			tempNumS = new int[3] { (int)vector.z, (int)vector.y, (int)vector.x };
		}
	}

	public void SSKey()
	{
		if (numCellCreateKey >= tempNumK[0] && gateNumKey[0])
		{
			gateNumKey[0] = false;
			createNowKey = true;
		}
		else if (numCellCreateKey >= tempNumK[1] && gateNumKey[1])
		{
			gateNumKey[1] = false;
			createNowKey = true;
		}
		else if (numCellCreateKey >= tempNumK[2] && gateNumKey[2])
		{
			gateNumKey[2] = false;
			createNowKey = true;
		}
		else if (numCellCreateKey > maxNumCellKey[DATAMine.build_kladoiskatel - 1])
		{
			string[] array = PlayerPrefs.GetString("SundukKeyM").Split(':');
			int[] array2 = new int[8];
			for (int i = 0; i < 8; i++)
			{
				array2[i] = System.Convert.ToInt32(array[i]);
			}
			Vector3 vector = RandomPoryadok(maxNumCellKey[DATAMine.build_kladoiskatel - 1]);
			string empty = string.Empty;
			empty = empty + array2[0] + ":";
			empty = empty + array2[1] + ":";
			empty = empty + array2[2] + ":";
			empty = empty + numCellCreateSunduk + ":";
			empty = empty + (int)vector.z + ":";
			empty = empty + (int)vector.y + ":";
			empty = empty + (int)vector.x + ":";
			empty += 0;
			PlayerPrefs.SetString("SundukKeyM", empty);
			numCellCreateKey = 0;
			gateNumKey = new bool[3] { true, true, true };
			tempNumK = new int[3] { (int)vector.z, (int)vector.y, (int)vector.x };
		}
	}

	/// <summary>
	/// Draws three distinct integers in 1..max and returns them largest first as x, y, z. For
	/// example, draws of 5, 2 and 9 return (9, 5, 2), which callers store as 2:5:9. The retry loops
	/// end only if max is at least 3.
	/// </summary>
	private Vector3 RandomPoryadok(int max)
	{
		Vector3 result;
		bool flag = true;
		int num = Random.Range(1, max + 1);
		int num2 = 0;
		int num3 = 0;
		while (flag)
		{
			num2 = Random.Range(1, max + 1);
			if (num2 != num)
			{
				flag = false;
			}
		}
		flag = true;
		while (flag)
		{
			num3 = Random.Range(1, max + 1);
			if (num3 != num2 && num3 != num)
			{
				flag = false;
			}
		}
		if (num > num2)
		{
			if (num3 > num2)
			{
				if (num3 > num)
				{
					result = new Vector3(num3, num, num2);
				}
				else
				{
					result = new Vector3(num, num3, num2);
				}
			}
			else
			{
				result = new Vector3(num, num2, num3);
			}
		}
		else if (num3 > num)
		{
			if (num3 > num2)
			{
				result = new Vector3(num3, num2, num);
			}
			else
			{
				result = new Vector3(num2, num3, num);
			}
		}
		else
		{
			result = new Vector3(num2, num, num3);
		}
		return result;
	}
}
