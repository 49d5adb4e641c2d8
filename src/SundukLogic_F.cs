/*
 * Decides when a sunduk or a key should appear, by comparing two static counters with three
 * thresholds each. The PlayerPrefs string "SundukKeyF" holds eight colon-separated integers. Slots
 * 0 to 2 are the sunduk thresholds, smallest first, and slot 3 is the sunduk counter. Slots 4 to 6
 * are the key thresholds and slot 7 the key counter. Each threshold fires once, guarded by its
 * gate, and sets createNowSunduk or createNowKey. When a counter passes its level's maximum, three
 * new thresholds are drawn and the counter restarts at 0. Start loads this only when
 * build_kladoiskatel is above 0, and the maximum tables are indexed by that level minus one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class SundukLogic_F : MonoBehaviour
{
    /// <summary>
    /// Counters compared with the thresholds; they are static so SaveNumCell can write them without
    /// an instance.
    /// </summary>
    public static int numCellCreateSunduk = 0, numCellCreateKey;
    public int[] tempNumS, tempNumK, maxNumCellSund, maxNumCellKey;
    /// <summary>
    /// A true gate means that threshold has not fired yet in the current cycle.
    /// </summary>
    public bool[] gateNumSunduk = new bool[3], gateNumKey = new bool[3];
    public bool createNowSunduk, createNowKey;
    public int nCCSunduk, nCCKey;

    void Start()
    {
        if (DATAForest.build_kladoiskatel > 0)
        {
            // The maximum counter per build_kladoiskatel level from 1 to 10; higher levels reach
            // the reroll sooner, for example 9000 at level 1 and 2250 at level 10.
            maxNumCellSund = new[] { 9000, 8250, 7500, 6750, 6000, 5250, 4500, 3750, 3000, 2250 };
            maxNumCellKey = new[] { 10350, 9500, 8600, 7750, 6900, 6000, 5150, 4300, 3450, 2600 };

            LoadNumCell();
        }
    }

    void Update()
    {
        // Copies the static counters into instance fields every frame.
        nCCSunduk = numCellCreateSunduk;
        nCCKey = numCellCreateKey;
    }

    public void LoadNumCell()
    {
        string[] ParsLoad = PlayerPrefs.GetString("SundukKeyF").Split(':');
        tempNumS = new int[3];
        tempNumK = new int[3];

        // Counters are read from slots 3 and 7, the thresholds from slots 0 to 2 and 4 to 6.
        numCellCreateSunduk = Convert.ToInt32(ParsLoad[3]);
        print(numCellCreateSunduk);
        numCellCreateKey = Convert.ToInt32(ParsLoad[7]);

        for (int i = 0; i < 3; i++)
        {
            gateNumSunduk[i] = true;
            tempNumS[i] = Convert.ToInt32(ParsLoad[i]);
            // A threshold the loaded counter has already reached starts closed, so it does not
            // fire again after a reload.
            if (numCellCreateSunduk >= tempNumS[i])
            {
                gateNumSunduk[i] = false;
            }
        }

        for (int i = 0; i < 3; i++)
        {
            gateNumKey[i] = true;
            tempNumK[i] = Convert.ToInt32(ParsLoad[i + 4]);
            if (numCellCreateKey >= tempNumK[i])
            {
                gateNumKey[i] = false;
            }
        }
    }

    /// <summary>
    /// Rewrites the stored string, keeping the six stored thresholds and replacing slots 3 and 7
    /// with the current counters.
    /// </summary>
    public static void SaveNumCell()
    {
        string[] ParsRead = PlayerPrefs.GetString("SundukKeyF").Split(':');
        int[] intRead = new int[8];

        for (int i = 0; i < 8; i++)
        {
            intRead[i] = Convert.ToInt32(ParsRead[i]);
        }

        string newWrite = string.Empty;
        newWrite = newWrite + intRead[0] + ":";
        newWrite = newWrite + intRead[1] + ":";
        newWrite = newWrite + intRead[2] + ":";
        newWrite = newWrite + numCellCreateSunduk + ":";

        newWrite = newWrite + intRead[4] + ":";
        newWrite = newWrite + intRead[5] + ":";
        newWrite = newWrite + intRead[6] + ":";
        newWrite = newWrite + numCellCreateKey;

        PlayerPrefs.SetString("SundukKeyF", newWrite);

        DATAForest.SaveSundukKey();
    }

    public void CalculateChanceCreate()
    {
        SSSunduk();
        SSKey();
    }

    public void SSSunduk()
    {
        // The else-if chain fires at most one threshold per call, so two thresholds passed at once
        // fire on consecutive calls.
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
        else if (numCellCreateSunduk > maxNumCellSund[DATAForest.build_kladoiskatel - 1])
        {
            string[] ParsRead = PlayerPrefs.GetString("SundukKeyF").Split(':');
            int[] intRead = new int[8];
            for (int i = 0; i < 8; i++)
            {
                intRead[i] = Convert.ToInt32(ParsRead[i]);
            }

            Vector3 newNChToKey = RandomPoryadok(maxNumCellSund[DATAForest.build_kladoiskatel - 1]);

            string reWriteSundukKey = string.Empty;
            // RandomPoryadok returns its largest value in x and its smallest in z, so writing z,
            // y, x keeps the thresholds ascending in the stored string.
            reWriteSundukKey = reWriteSundukKey + ((int)newNChToKey.z) + ":";
            reWriteSundukKey = reWriteSundukKey + ((int)newNChToKey.y) + ":";
            reWriteSundukKey = reWriteSundukKey + ((int)newNChToKey.x) + ":";
            reWriteSundukKey = reWriteSundukKey + 0 + ":";

            reWriteSundukKey = reWriteSundukKey + intRead[4] + ":";
            reWriteSundukKey = reWriteSundukKey + intRead[5] + ":";
            reWriteSundukKey = reWriteSundukKey + intRead[6] + ":";
            reWriteSundukKey = reWriteSundukKey + numCellCreateKey;
            PlayerPrefs.SetString("SundukKeyF", reWriteSundukKey);
            numCellCreateSunduk = 0;
            gateNumSunduk = new[] { true, true, true };
            tempNumS = new[] { (int)newNChToKey.z, (int)newNChToKey.y, (int)newNChToKey.x };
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
        else if (numCellCreateKey > maxNumCellKey[DATAForest.build_kladoiskatel - 1])
        {
            string[] ParsRead = PlayerPrefs.GetString("SundukKeyF").Split(':');
            int[] intRead = new int[8];
            for (int i = 0; i < 8; i++)
            {
                intRead[i] = Convert.ToInt32(ParsRead[i]);
            }

            Vector3 newNChToKey = RandomPoryadok(maxNumCellKey[DATAForest.build_kladoiskatel - 1]);

            string reWriteSundukKey = string.Empty;
            reWriteSundukKey = reWriteSundukKey + intRead[0] + ":";
            reWriteSundukKey = reWriteSundukKey + intRead[1] + ":";
            reWriteSundukKey = reWriteSundukKey + intRead[2] + ":";
            reWriteSundukKey = reWriteSundukKey + numCellCreateSunduk + ":";

            reWriteSundukKey = reWriteSundukKey + (int)newNChToKey.z + ":";
            reWriteSundukKey = reWriteSundukKey + (int)newNChToKey.y + ":";
            reWriteSundukKey = reWriteSundukKey + (int)newNChToKey.x + ":";
            reWriteSundukKey = reWriteSundukKey + 0;
            PlayerPrefs.SetString("SundukKeyF", reWriteSundukKey);
            numCellCreateKey = 0;
            gateNumKey = new[] { true, true, true };
            tempNumK = new[] { (int)newNChToKey.z, (int)newNChToKey.y, (int)newNChToKey.x };
        }
    }

    /// <summary>
    /// Draws three different values from 1 to max and returns them largest first. For example, x =
    /// 500, y = 7000 and z = 3000 take the branch where z lies between x and y, giving (7000, 3000,
    /// 500).
    /// </summary>
    Vector3 RandomPoryadok(int max)
    {
        Vector3 newVect;
        bool sfsfs = true;
        int x = Random.Range(1, max + 1);
        int y = 0, z = 0;

        while (sfsfs)
        {
            y = Random.Range(1, max + 1);
            if (y != x)
            {
                sfsfs = false;
            }
        }
        sfsfs = true;
        while (sfsfs)
        {
            z = Random.Range(1, max + 1);
            if (z != y && z != x)
            {
                sfsfs = false;
            }
        }

        if (x > y)
        {
            if (z > y)
            {
                if (z > x)
                {
                    newVect = new Vector3(z, x, y);
                }
                else
                {
                    newVect = new Vector3(x, z, y);
                }
            }
            else
            {
                newVect = new Vector3(x, y, z);
            }
        }
        else if (z > x)
        {
            if (z > y)
            {
                newVect = new Vector3(z, y, x);
            }
            else
            {
                newVect = new Vector3(y, z, x);
            }
        }
        else
        {
            newVect = new Vector3(y, x, z);
        }
        return newVect;
    }
}
