/*
 * Shows the menu map's village from building flags. Each building GameObject is switched on or
 * off, and in step one slot of a 26-entry material array gets earthVillage or earthNoVillage. The
 * whole array is then handed to the landscape Renderer in one assignment. Init reads counts from
 * DATAMenu static fields, where a value above zero means built. InitAllBuild shows every building
 * regardless of those counts, with the new bridge. Start runs only InitAllBuild, and both methods
 * use the same building-to-slot pairing.
 */
using UnityEngine;

public class MapLogicMenu : MonoBehaviour
{
    /// <summary>
    /// Its Renderer receives the full material array at the end of each init method, so that
    /// component must be present on this object.
    /// </summary>
    public GameObject landscape;
    /// <summary>
    /// Ground material for a slot whose building is absent; earthVillage is used for a present
    /// building.
    /// </summary>
    public Material earthNoVillage;
    public Material earthVillage;
    public Material earthVillageGround;
    public GameObject lesopilka;
    public GameObject kamenolomnya;
    public GameObject kuznica;
    public GameObject ribak;
    public GameObject lodka;
    public GameObject observatoria;
    public GameObject kazino;
    public GameObject remeslennaya;
    public GameObject kladoiskatel;
    public GameObject geolog;
    public GameObject liteyniy;
    public GameObject koster;
    public GameObject altar;
    /// <summary>
    /// mostOld and mostNew share slot 20, and at most one of them is left active by either init
    /// method.
    /// </summary>
    public GameObject mostOld;
    public GameObject mostNew;
    public GameObject pekarnya;
    public GameObject rinok;
    public GameObject fontan;
    public GameObject pole;
    public GameObject melnica;
    public GameObject ferma;
    public GameObject kolodec;
    public GameObject monetniyDvor;
    public GameObject uvelirnaja;
    public GameObject house1;
    public GameObject house2;
    public GameObject zamok;
    
    /// <summary>
    /// For each building, a DATAMenu count above zero activates its object and gives its slot
    /// earthVillage; otherwise the object is deactivated and the slot gets earthNoVillage. Zero and
    /// negative counts are both treated as not built.
    /// </summary>
    private void Init()
    {
        // One entry per landscape material slot, indices 0 to 25. Slot 0 starts as earthVillage
        // but is overwritten by the altar branch. Every index is written below (the bridge owns
        // 20), so no null reaches the Renderer.
        Material[] mats = new Material[]
        {
            earthVillage,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        // Each block pairs a building with a fixed slot, here slot 15. InitAllBuild repeats the
        // same pairing, so changing an index means changing it in both methods.
        if (DATAMenu.build_kirpZavod > 0)
        {
            // kamenolomnya is driven by build_kirpZavod; the pairing goes by this code, not by
            // matching names.
            kamenolomnya.SetActive(true);
            mats[15] = earthVillage;
        }
        else
        {
            kamenolomnya.SetActive(false);
            mats[15] = earthNoVillage;
        }
        if (DATAMenu.build_liteiniy > 0)
        {
            liteyniy.SetActive(true);
            mats[12] = earthVillage;
        }
        else
        {
            liteyniy.SetActive(false);
            mats[12] = earthNoVillage;
        }
        if (DATAMenu.build_lesopilka > 0)
        {
            lesopilka.SetActive(true);
            mats[1] = earthVillage;
        }
        else
        {
            lesopilka.SetActive(false);
            mats[1] = earthNoVillage;
        }
        if (DATAMenu.build_remeslennaya > 0)
        {
            remeslennaya.SetActive(true);
            mats[10] = earthVillage;
        }
        else
        {
            remeslennaya.SetActive(false);
            mats[10] = earthNoVillage;
        }
        if (DATAMenu.build_kazino > 0)
        {
            kazino.SetActive(true);
            mats[16] = earthVillage;
        }
        else
        {
            kazino.SetActive(false);
            mats[16] = earthNoVillage;
        }
        if (DATAMenu.build_rinok > 0)
        {
            rinok.SetActive(true);
            mats[5] = earthVillage;
        }
        else
        {
            rinok.SetActive(false);
            mats[5] = earthNoVillage;
        }
        if (DATAMenu.build_geolog > 0)
        {
            geolog.SetActive(true);
            mats[23] = earthVillage;
        }
        else
        {
            geolog.SetActive(false);
            mats[23] = earthNoVillage;
        }
        if (DATAMenu.build_observatory > 0)
        {
            observatoria.SetActive(true);
            mats[19] = earthVillage;
        }
        else
        {
            observatoria.SetActive(false);
            mats[19] = earthNoVillage;
        }
        if (DATAMenu.build_uvelirnaya > 0)
        {
            uvelirnaja.SetActive(true);
            mats[9] = earthVillage;
        }
        else
        {
            uvelirnaja.SetActive(false);
            mats[9] = earthNoVillage;
        }
        if (DATAMenu.build_monetniyDvor > 0)
        {
            monetniyDvor.SetActive(true);
            mats[21] = earthVillage;
        }
        else
        {
            monetniyDvor.SetActive(false);
            mats[21] = earthNoVillage;
        }
        if (DATAMenu.build_kladoiskatel > 0)
        {
            kladoiskatel.SetActive(true);
            mats[22] = earthVillage;
        }
        else
        {
            kladoiskatel.SetActive(false);
            mats[22] = earthNoVillage;
        }
        if (DATAMenu.build_kuznica > 0)
        {
            kuznica.SetActive(true);
            mats[13] = earthVillage;
        }
        else
        {
            kuznica.SetActive(false);
            mats[13] = earthNoVillage;
        }
        if (DATAMenu.build_melnica > 0)
        {
            melnica.SetActive(true);
            mats[24] = earthVillage;
        }
        else
        {
            melnica.SetActive(false);
            mats[24] = earthNoVillage;
        }
        if (DATAMenu.build_pekarnya > 0)
        {
            pekarnya.SetActive(true);
            mats[17] = earthVillage;
        }
        else
        {
            pekarnya.SetActive(false);
            mats[17] = earthNoVillage;
        }
        if (DATAMenu.build_ferma > 0)
        {
            ferma.SetActive(true);
            mats[4] = earthVillage;
        }
        else
        {
            ferma.SetActive(false);
            mats[4] = earthNoVillage;
        }
        if (DATAMenu.build_kolodec > 0)
        {
            kolodec.SetActive(true);
            mats[25] = earthVillage;
        }
        else
        {
            kolodec.SetActive(false);
            mats[25] = earthNoVillage;
        }
        if (DATAMenu.build_ribak > 0)
        {
            ribak.SetActive(true);
            mats[6] = earthVillage;
        }
        else
        {
            ribak.SetActive(false);
            mats[6] = earthNoVillage;
        }
        if (DATAMenu.build_dom1 > 0)
        {
            house1.SetActive(true);
            mats[14] = earthVillage;
        }
        else
        {
            house1.SetActive(false);
            mats[14] = earthNoVillage;
        }
        if (DATAMenu.build_dom2 > 0)
        {
            house2.SetActive(true);
            mats[18] = earthVillage;
        }
        else
        {
            house2.SetActive(false);
            mats[18] = earthNoVillage;
        }
        if (DATAMenu.build_zamok > 0)
        {
            zamok.SetActive(true);
            mats[3] = earthVillage;
        }
        else
        {
            zamok.SetActive(false);
            mats[3] = earthNoVillage;
        }
        if (DATAMenu.build_lodka > 0)
        {
            lodka.SetActive(true);
            mats[11] = earthVillage;
        }
        else
        {
            lodka.SetActive(false);
            mats[11] = earthNoVillage;
        }
        // This branch also replaces slot 0's initial earthVillage, so the slot ends as
        // earthNoVillage when build_altar is zero or below.
        if (DATAMenu.build_altar > 0)
        {
            altar.SetActive(true);
            mats[0] = earthVillage;
        }
        else
        {
            altar.SetActive(false); 
            mats[0] = earthNoVillage;
        }
        // Both bridges are hidden first and slot 20 set to bare ground, so only the branch below
        // can switch one of them back on.
        mostOld.SetActive(false);
        mats[20] = earthNoVillage;
        mostNew.SetActive(false);
        mats[20] = earthNoVillage;
        if (DATAMenu.build_most > 0)
        {
            // build_most picks the version: 1 shows the old bridge, and any value above 1 shows
            // the new one. For example, build_most = 2 skips this branch, activates mostNew and
            // sets slot 20 to earthVillage. build_most = 0 leaves both hidden.
            if(DATAMenu.build_most == 1)
            { 
                mostOld.SetActive(true);
                mats[20] = earthVillage;
            }
            else
            {
                mostNew.SetActive(true);
                mats[20] = earthVillage;

            }
        }
        if (DATAMenu.build_fontan > 0)
        {
            fontan.SetActive(true);
            mats[7] = earthVillage;
        }
        else
        {
            fontan.SetActive(false);
            mats[7] = earthNoVillage;
        }
        if (DATAMenu.build_koster > 0)
        {
            koster.SetActive(true);
            mats[2] = earthVillage;
        }
        else
        {
            koster.SetActive(false);
            mats[2] = earthNoVillage;
        }
        if (DATAMenu.build_pole > 0)
        {
            pole.SetActive(true);
            mats[8] = earthVillage;
        }
        else
        {
            pole.SetActive(false);
            mats[8] = earthNoVillage;
        }
        // The array is applied in one assignment, after every slot has been filled.
        landscape.GetComponent<Renderer>().materials = mats;
    }
    /// <summary>
    /// Shows the fully built village without reading DATAMenu. Each object is activated and its
    /// slot set to earthVillage, using the same slot indices as Init.
    /// </summary>
    private void InitAllBuild()
    {
        // Same 26-slot layout as in Init; every index from 0 to 25 is overwritten below, so none
        // stays null.
        Material[] mats = new Material[]
        {
            earthVillage,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
      
            kamenolomnya.SetActive(true);
        mats[15] = earthVillage;


         liteyniy.SetActive(true);
      mats[12] = earthVillage;

      
            lesopilka.SetActive(true);
        mats[1] = earthVillage;

         remeslennaya.SetActive(true);
     mats[10] = earthVillage;


            kazino.SetActive(true);
        mats[16] = earthVillage;


         rinok.SetActive(true);
       mats[5] = earthVillage;


            geolog.SetActive(true);
        mats[23] = earthVillage;

         observatoria.SetActive(true);
     mats[19] = earthVillage;

      
            uvelirnaja.SetActive(true);
      mats[9] = earthVillage;

      
            monetniyDvor.SetActive(true);
     mats[21] = earthVillage;

      
            kladoiskatel.SetActive(true);
     mats[22] = earthVillage;


            kuznica.SetActive(true);
      mats[13] = earthVillage;


         melnica.SetActive(true);
      mats[24] = earthVillage;

      
            pekarnya.SetActive(true);
      mats[17] = earthVillage;

         ferma.SetActive(true);
        mats[4] = earthVillage;

        
            kolodec.SetActive(true);
     mats[25] = earthVillage;


            ribak.SetActive(true);
       mats[6] = earthVillage;


            house1.SetActive(true);
      mats[14] = earthVillage;


         house2.SetActive(true);
       mats[18] = earthVillage;

      
            zamok.SetActive(true);
     mats[3] = earthVillage;

      
            lodka.SetActive(true);
       mats[11] = earthVillage;


            altar.SetActive(true);
        mats[0] = earthVillage;

        // Only the new bridge is shown, matching the case in Init where build_most is above 1.
        mostOld.SetActive(false);
            mostNew.SetActive(true);
        mats[20] = earthVillage;


            fontan.SetActive(true);
        mats[7] = earthVillage;


            koster.SetActive(true);
     mats[2] = earthVillage;


         pole.SetActive(true);
      mats[8] = earthVillage;

        // Applies all 26 slots at once, as Init does.
        landscape.GetComponent<Renderer>().materials = mats;
    }

    /// <summary>
    /// Runs InitAllBuild at scene start, so the map shows every building with the old bridge
    /// hidden, whatever the saved counts.
    /// </summary>
    void Start()
    {
        InitAllBuild();
    }
}
