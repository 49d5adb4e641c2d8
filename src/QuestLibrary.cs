/*
 * Builds quest records. BibliotekaQuest creates a new GameObject with a LibraryCore component and
 * fills its quest, logo, text, target and prize fields from one numbered switch. Numbers 1 to 180
 * are written as literal field values. Numbers 220 to 508 and 600 to 609 pair two calls: a task
 * helper writes IDQuest, the logo and discr fields, and text built from
 * fontMainMap.forMenuQuestTXT through getStringRes or getStringItem; a prize helper writes only
 * IDPrise, the prise fields and priseNumExp. Any other number falls back to quest 1. The static
 * QuestionLevel and GetIDQuest are small lookups that use no instance state.
 */
using System;
using UnityEngine;

/// <summary>
/// As a MonoBehaviour, an instance lives on a GameObject. BibliotekaQuest, getStringRes,
/// getStringItem and every task helper read text through fontMainMap, so that field must be
/// assigned before any of them runs. The Prise helpers and the two static methods never touch it.
/// </summary>
public class QuestLibrary : MonoBehaviour
{
    /// <summary>
    /// Only its forMenuQuestTXT table is read, and always at a literal index. If this field is
    /// null, the first text lookup in BibliotekaQuest, getStringRes or getStringItem throws
    /// NullReferenceException. If the table is too short for an index used, that lookup fails
    /// instead.
    /// </summary>
    public FontMainMap fontMainMap;

    /// <summary>
    /// Returns a new LibraryCore whose fields describe quest number numQuest. The method allocates
    /// the holder object first, then one switch assigns the fields. Cases 1 to 180 write literals.
    /// Cases 220 to 508 and 600 to 609 call a task helper and then a prize helper. Every other
    /// number, including 0 and negatives, runs the case 1 block. A field that a case never assigns
    /// keeps LibraryCore's own initial value; for example, a one-reward quest leaves priseID3 and
    /// priseNum2 unwritten.
    /// </summary>
    public LibraryCore BibliotekaQuest(int numQuest)
    {        
        // Each call adds one more GameObject to the active scene, and nothing in this class
        // destroys it. Whoever holds the returned component therefore owns its gameObject. The
        // object is created before any text lookup, so if a null fontMainMap or a short table
        // makes a lookup throw, the object is already in the scene.
        GameObject question = new GameObject();
        question.AddComponent<LibraryCore>();
        // GetComponent finds the LibraryCore added on the line above, because the freshly created
        // object carries no other component of that type. Every assignment in the switch goes to
        // this one instance.
        LibraryCore LibQuest = question.GetComponent<LibraryCore>();

        // Numbers with their own case are 1 to 180, 220 to 508 and 600 to 609. Any other value,
        // such as 181, 219, 509, 599, 610 or -1, reaches the default label that shares case 1's
        // block. An out-of-table number therefore returns quest 1's data and raises no error, so a
        // caller that must reject unknown numbers has to range-check them itself.
        switch (numQuest)
        {
            // Case 1 and the default label share this block. Its values are both quest 1 and the
            // fallback for every number without a case, so editing them changes both. Among cases
            // 1 to 180, all but case 2 use this block's IDQuest 12 and IDLogo 5.
            case 1:
            default:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 1;
                // Both strings receive the same single table entry, with no count inserted. In the
                // helper-built quests from case 220 on, the two strings differ: discrQuest uses a
                // line break or a final period, and discrQPC uses a space and no period.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[3];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[3];

                // discrID1 21 is 20 above logoID1 1. Most literal cases keep this offset, for
                // example case 29 with logoID1 13 and discrID1 33; case 2, with 2 and 47, does
                // not. discrNum1 1 is the target count for this count-free text.
                LibQuest.discrID1 = 21;
                LibQuest.discrNum1 = 1;
                // IDPrise 1 with priseID1 2 is the two-entry layout that Prise2res writes.
                // priseID2 and priseNum1 form the first pair (id 1, amount 100), and priseID3 and
                // priseNum2 form the second (id 2, amount 50). This block stores exactly what
                // Prise2res(LibQuest, 1, 100, 2, 50, 50) would.
                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 100;
                LibQuest.priseNum2 = 50;
                // Every case in this switch sets priseNumExp, either as a literal or through its
                // prize helper, so no quest keeps LibraryCore's default for it. Cases 1 to 4 use
                // 50, 75, 150 and 200; later literal blocks such as 5, 46 and 180 use 50.
                LibQuest.priseNumExp = 50;
                break;
            case 2:
                // Case 2 is the only literal block with IDQuest 13 and IDLogo 4. In QuestionLevel,
                // IDquest 13 falls in the group that returns 1 whatever materials are passed,
                // which is the same result as 12.
                LibQuest.IDQuest = 13;
                LibQuest.IDLogo = 4;
                LibQuest.logoID1 = 2;
                // Entry 75 is the highest index this class reads from forMenuQuestTXT. Building
                // quest 2 therefore needs a table of at least 76 entries, while every other quest
                // here needs no index above 74.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[75];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[75];


                // discrID1 47 does not follow the +20 offset from logoID1 (logoID1 is 2 here).
                // Code that derives the tracked id from the logo would get 22 for this quest
                // instead of 47.
                LibQuest.discrID1 = 47;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                // The second reward pair is 30 of id 9. The first pair, 100 of id 1, matches case
                // 1, so quests 1 and 2 differ in the second reward: id 2 with amount 50 versus id
                // 9 with amount 30.
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 100;
                LibQuest.priseNum2 = 30;
                LibQuest.priseNumExp = 75;
                break;
            case 3:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 4;
                // Entry 7 first appears here without a count. Cases 10, 18, 26 and 39 reuse it
                // with " 2", " 3", " 4" and " 5", and all of them keep logoID1 4 and discrID1 24.
                // Quests in this line are recognised by those two fields, not by the case number.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[7];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[7];


                LibQuest.discrID1 = 24;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 9;
                // Case 3 pays 350 of id 1 and 15 of id 9 with priseNumExp 150, three times case
                // 1's 50, even though its task shape matches case 1.
                LibQuest.priseNum1 = 350;
                LibQuest.priseNum2 = 15;
                LibQuest.priseNumExp = 150;
                break;
            case 4:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 12;
                // Entry 13 with logoID1 12 and discrID1 32 starts a short line of quests. Case 33
                // repeats it with " 2" and case 76 with " 3", and their discrNum1 values rise to 2
                // and 3 to match.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[13];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[13];


                LibQuest.discrID1 = 32;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 250;
                LibQuest.priseNum2 = 25;
                LibQuest.priseNumExp = 200;
                break;
            case 5:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 6;
                // Entry 10 with logoID1 6 and discrID1 26 begins the line continued by cases 12,
                // 24, 37, 54, 72, 92 and 116. Those cases insert counts 2 to 8 before entry 27 and
                // set the same count in discrNum1.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[10];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[10];
    
                LibQuest.discrID1 = 26;
                LibQuest.discrNum1 = 1;
    
                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                // The reward ids are listed in the opposite order to case 1: id 2 first, then id
                // 1, with 400 of each. priseNum1 pairs with priseID2 and priseNum2 with priseID3
                // by position, so a reader must match amounts to ids by slot, not by id value.
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 1;
                LibQuest.priseNum1 = 400;
                LibQuest.priseNum2 = 400;
                LibQuest.priseNumExp = 50;
                break;
            case 6:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 8;
                // Entry 12 with logoID1 8 and discrID1 28 opens a ten-step line: cases 21, 35, 50,
                // 67, 86, 107, 126, 144 and 160 carry counts 2 to 10 in both the text and
                // discrNum1.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[12];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[12];

                LibQuest.discrID1 = 28;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 7:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 1;
                // From here, many literal cases reuse an earlier quest's text entry and insert a
                // space and a count before entry 27: entry 3, then " 2", then entry 27. discrNum1
                // is set to that same 2 a few lines down, so the number in the text and the stored
                // target agree. Nothing derives one from the other, so editing only one makes them
                // differ.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[3] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[3] + " 2" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 21;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                // Both reward amounts are 200, for ids 1 and 2. Compared with case 1's 100 and 50,
                // both amounts rise while the layout (priseID1 2) stays the same.
                LibQuest.priseNum1 = 200;
                LibQuest.priseNum2 = 200;
                LibQuest.priseNumExp = 50;
                break;
            case 8:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 2;
                // This case pairs logoID1 2 with entry 4 and discrID1 22, not with case 2's entry
                // 75 and 47. The later logoID1 2 cases (14, 20, 31 and on) follow this case, each
                // inserting a higher count before entry 27.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[4] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[4] + " 2" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 22;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 9:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 3;
                // Entry 6 with logoID1 3 and discrID1 23 appears here already carrying " 2". Entry
                // 6 is then reused with counts 3 to 10 in cases 15, 25, 38, 55, 73, 93, 115 and
                // 134.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[6] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[6] + " 2" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 23;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 400;
                LibQuest.priseNum2 = 35;
                LibQuest.priseNumExp = 50;
                break;
            case 10:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 4;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[7] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[7] + " 2" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 24;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                // priseID1 1 is the one-reward layout: only priseID2 and priseNum1 are set, giving
                // 200 of id 1. These are the same fields Prise1res(LibQuest, 1, 200, 50) writes,
                // and priseID3 and priseNum2 stay unwritten.
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNumExp = 50;
                break;
            case 11:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 9;
                // Entry 11 with logoID1 9 and discrID1 29 starts a line reused by cases 28, 42,
                // 59, 78, 97, 118, 136, 152 and 167, whose counts run from 2 to 10.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[11];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[11];


                LibQuest.discrID1 = 29;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                // This single reward is 50 of id 10, the first literal quest whose only reward id
                // is not 1.
                LibQuest.priseID2 = 10;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 12:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 6;
                // This is count 2 of the entry 10 line begun by case 5, with logoID1 6 and
                // discrID1 26 unchanged. Its reward returns to two entries: 100 of id 1 and 150 of
                // id 2.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[10] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[10] + " 2" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 26;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 100;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 13:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 1;
                // Third step of the entry 3 line. Case 1 has no count, and cases 7, 13, 19, 30,
                // 46, 63, 82, 104 and 124 carry " 2" to " 10". Here " 3" matches discrNum1 3 set
                // below.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[3] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[3] + " 3" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 21;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 250;
                LibQuest.priseNum2 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 14:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 2;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[4] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[4] + " 3" + fontMainMap.forMenuQuestTXT[27];

 
                LibQuest.discrID1 = 22;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                // The first reward id here is 2, not 1: 300 of id 2 and 50 of id 10. Slot position
                // alone decides which amount goes with which id.
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;

            case 15:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 3;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[6] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[6] + " 3" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 23;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                // The second reward uses id 16: 300 of id 1 and 250 of id 16, for count 3 of the
                // entry 6 line.
                LibQuest.priseID3 = 16;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 16:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 11;
                // Entry 9 with logoID1 11 and discrID1 31 starts the line continued by cases 36,
                // 52, 70, 88, 110, 129, 146, 162 and 174, with counts 2 to 10.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[9];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[9];

     
                LibQuest.discrID1 = 31;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 100;
                LibQuest.priseNumExp = 50;
                break;
            case 17:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 7;
                // Entry 8 with logoID1 7 and discrID1 27 starts the longest text line here, reused
                // by cases 27, 32, 40, 48, 57, 65, 75, 84 and 95 with counts 2 to 10.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[8];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[8];

     
                LibQuest.discrID1 = 27;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                // A one-reward layout whose only reward is 500 of id 2.
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 18:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 4;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[7] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[7] + " 3" + fontMainMap.forMenuQuestTXT[27];

   
                LibQuest.discrID1 = 24;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                // priseID1 3 with priseNum1 250 is the layout PriseCoins writes. This block also
                // sets priseID2 to 1, a field PriseCoins leaves alone, so the two produce
                // different values in priseID2.
                LibQuest.priseID1 = 3;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 19:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 1;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[3] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[3] + " 4" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 21;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                // The second reward slot holds id 9 with 75, while the first is 500 of id 1, for
                // count 4 of the entry 3 line.
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 75;
                LibQuest.priseNumExp = 50;
                break;
            case 20:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 2;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[4] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[4] + " 4" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 22;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                // A single reward of 250 of id 1, for count 4 of the entry 4 line.
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 21:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 8;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[12] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[12] + " 2" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 28;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                // Neither reward id is 1 here: 100 of id 11 and 75 of id 10.
                LibQuest.priseID2 = 11;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 100;
                LibQuest.priseNum2 = 75;
                LibQuest.priseNumExp = 50;
                break;
            case 22:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 5;
                // Entry 70 with logoID1 5 and discrID1 25 starts a ten-step line: cases 34, 41,
                // 49, 58, 66, 77, 85, 96 and 106 insert counts 2 to 10.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[70];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[70];


                LibQuest.discrID1 = 25;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNumExp = 50;
                break;
            case 23:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 10;
                // Entry 71 with logoID1 10 and discrID1 30 starts the line continued by cases 43,
                // 51, 68, 79, 98, 108, 127, 137 and 153 with counts 2 to 10. This quest pays a
                // single 75 of id 9.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[71];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[71];


                LibQuest.discrID1 = 30;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 9;
                LibQuest.priseNum1 = 75;
                LibQuest.priseNumExp = 50;
                break;
            case 24:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 6;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[10] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[10] + " 3" + fontMainMap.forMenuQuestTXT[27];

 
                LibQuest.discrID1 = 26;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNumExp = 50;
                break;
            case 25:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 3;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[6] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[6] + " 4" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 23;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 9;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 60;
                LibQuest.priseNum2 = 40;
                LibQuest.priseNumExp = 50;
                break;
            case 26:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 4;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[7] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[7] + " 4" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 24;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 27:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 7;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[8] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[8] + " 2" + fontMainMap.forMenuQuestTXT[27];

     
                LibQuest.discrID1 = 27;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNumExp = 50;
                break;
            case 28:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 9;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[11] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[11] + " 2" + fontMainMap.forMenuQuestTXT[27];

    
                LibQuest.discrID1 = 29;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 100;
                LibQuest.priseNumExp = 50;
                break;
            case 29:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 13;
                // Entry 14 with logoID1 13 and discrID1 33. Case 177 reuses this text entry and
                // logo without adding a count, but sets discrNum1 2.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[14];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[14];

   
                LibQuest.discrID1 = 33;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 4;
                LibQuest.priseNum1 = 75;
                LibQuest.priseNumExp = 50;
                break;
            case 30:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 1;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[3] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[3] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 21;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 9;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 100;
                LibQuest.priseNum2 = 100;
                LibQuest.priseNumExp = 50;
                break;
            case 31:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 2;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[4] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[4] + " 5" + fontMainMap.forMenuQuestTXT[27];

    
                LibQuest.discrID1 = 22;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 750;
                LibQuest.priseNumExp = 50;
                break;
            case 32:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 7;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[8] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[8] + " 3" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 27;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 11;
                LibQuest.priseID3 = 3;
                LibQuest.priseNum1 = 100;
                LibQuest.priseNum2 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 33:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 12;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[13] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[13] + " 2" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 32;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 9;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 34:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 5;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[70] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[70] + " 2" + fontMainMap.forMenuQuestTXT[27];

     
                LibQuest.discrID1 = 25;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNumExp = 50;
                break;
            case 35:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 8;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[12] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[12] + " 3" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 28;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 36:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 11;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[9] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[9] + " 2" + fontMainMap.forMenuQuestTXT[27];

 
                LibQuest.discrID1 = 31;
                LibQuest.discrNum1 = 2;

                // IDPrise 3 with only priseNum1 set is the layout PriseSunduk writes, so this
                // block equals PriseSunduk(LibQuest, 2, 50). priseID1 and the other prise slots
                // are not written.
                LibQuest.IDPrise = 3;
                LibQuest.priseNum1 = 2;
                LibQuest.priseNumExp = 50;
                break;
            case 37:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 6;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[10] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[10] + " 4" + fontMainMap.forMenuQuestTXT[27];

           
                LibQuest.discrID1 = 26;
                LibQuest.discrNum1 = 4;

                // IDPrise 4 with priseNum1 4 matches PriseShield(LibQuest, 4, 50). Only the count
                // and priseNumExp are stored.
                LibQuest.IDPrise = 4;
                LibQuest.priseNum1 = 4;
                LibQuest.priseNumExp = 50;
                break;
            case 38:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 3;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[6] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[6] + " 5" + fontMainMap.forMenuQuestTXT[27];

          
                LibQuest.discrID1 = 23;
                LibQuest.discrNum1 = 5;

                // IDPrise 2 with priseNum1 2 matches PriseKey(LibQuest, 2, 50). No prise id slot
                // is set.
                LibQuest.IDPrise = 2;
                LibQuest.priseNum1 = 2;
                LibQuest.priseNumExp = 50;
                break;
            case 39:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 4;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[7] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[7] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 24;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNumExp = 50;
                break;
            case 40:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 7;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[8] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[8] + " 4" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 27;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 41:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 5;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[70] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[70] + " 3" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 25;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 3;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 42:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 9;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[11] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[11] + " 3" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 29;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 8;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 43:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 10;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[71] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[71] + " 2" + fontMainMap.forMenuQuestTXT[27];

 
                LibQuest.discrID1 = 30;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 16;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 200;
                LibQuest.priseNumExp = 50;
                break;
            case 44:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 14;
                // Entry 15 with logoID1 14 and discrID1 34; case 99 repeats it with " 2". The
                // reward is 35 of id 9 and 35 of id 10.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[15];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[15];

  
                LibQuest.discrID1 = 34;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 9;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 35;
                LibQuest.priseNum2 = 35;
                LibQuest.priseNumExp = 50;
                break;
            case 45:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 15;
                // Entry 16 with logoID1 15 and discrID1 35 opens the line carried through cases
                // 60, 80, 100, 119, 138, 154, 168 and 178, with counts 2 to 9.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[16];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[16];

   
                LibQuest.discrID1 = 35;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 12;
                LibQuest.priseID3 = 13;
                LibQuest.priseNum1 = 20;
                LibQuest.priseNum2 = 15;
                LibQuest.priseNumExp = 50;
                break;
            case 46:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 1;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[3] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[3] + " 6" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 21;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 47:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 2;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[4] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[4] + " 6" + fontMainMap.forMenuQuestTXT[27];

     
                LibQuest.discrID1 = 22;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 4;
                LibQuest.priseID3 = 6;
                LibQuest.priseNum1 = 150;
                LibQuest.priseNum2 = 80;
                LibQuest.priseNumExp = 50;
                break;
            case 48:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 7;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[8] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[8] + " 5" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 27;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 9;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 49:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 5;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[70] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[70] + " 4" + fontMainMap.forMenuQuestTXT[27];
   
                LibQuest.discrID1 = 25;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNumExp = 50;
                break;
            case 50:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 8;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[12] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[12] + " 4" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 28;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 3;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 51:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 10;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[71] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[71] + " 3" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 30;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 52:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 11;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[9] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[9] + " 3" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 31;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 9;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 53:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 16;
                // Entry 72 with logoID1 16 and discrID1 36 opens the line continued by cases 69,
                // 87, 109, 128, 145, 161 and 173, with counts 2 to 8.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[72];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[72];

  
                LibQuest.discrID1 = 36;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 750;
                LibQuest.priseNumExp = 50;
                break;
            case 54:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 6;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[10] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[10] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 26;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 5;
                LibQuest.priseID3 = 16;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNum2 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 55:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 3;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[6] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[6] + " 6" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 23;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 350;
                LibQuest.priseNumExp = 50;
                break;
            case 56:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 4;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[7] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[7] + " 6" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 24;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 350;
                LibQuest.priseNumExp = 50;
                break;
            case 57:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 7;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[8] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[8] + " 6" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 27;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 9;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 58:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 5;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[70] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[70] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 25;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 10;
                LibQuest.priseID3 = 1;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNum2 = 200;
                LibQuest.priseNumExp = 50;
                break;
            case 59:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 9;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[11] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[11] + " 4" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 29;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 4;
                LibQuest.priseNum1 = 8;
                LibQuest.priseNumExp = 50;
                break;
            case 60:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 15;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[16] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[16] + " 2" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 35;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 61:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 24;
                // Entry 24 with logoID1 24 and discrID1 44. Cases 90, 113, 133 and 151 continue it
                // with counts 2 to 5.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[24];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[24];

  
                LibQuest.discrID1 = 44;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 9;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 100;
                LibQuest.priseNum2 = 80;
                LibQuest.priseNumExp = 50;
                break;
            case 62:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 17;
                // Entry 17 with logoID1 17 and discrID1 37 appears only in this case; no later
                // literal block reuses it with a count.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[17];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[17];

                LibQuest.discrID1 = 37;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 63:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 1;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[3] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[3] + " 7" + fontMainMap.forMenuQuestTXT[27];

   
                LibQuest.discrID1 = 21;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 7;
                LibQuest.priseID3 = 8;
                LibQuest.priseNum1 = 350;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 64:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 2;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[4] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[4] + " 7" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 22;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 12;
                LibQuest.priseID3 = 13;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNum2 = 30;
                LibQuest.priseNumExp = 50;
                break;
            case 65:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 7;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[8] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[8] + " 7" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 27;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 66:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 5;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[70] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[70] + " 6" + fontMainMap.forMenuQuestTXT[27];

    
                LibQuest.discrID1 = 25;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 3;
                LibQuest.priseID3 = 11;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 67:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 8;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[12] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[12] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 28;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 9;
                LibQuest.priseNum1 = 100;
                LibQuest.priseNumExp = 50;
                break;
            case 68:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 10;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[71] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[71] + " 4" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 30;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 69:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 16;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[72] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[72] + " 2" + fontMainMap.forMenuQuestTXT[27];

   
                LibQuest.discrID1 = 36;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                // priseID1 3 with priseNum1 500 and nothing else in the prise slots is exactly
                // what PriseCoins(LibQuest, 500, 50) writes.
                LibQuest.priseID1 = 3;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 70:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 11;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[9] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[9] + " 4" + fontMainMap.forMenuQuestTXT[27];

 
                LibQuest.discrID1 = 31;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 3;
                LibQuest.priseNum1 = 5;
                LibQuest.priseNumExp = 50;
                break;
            case 71:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 18;
                // Entry 19 with logoID1 18 and discrID1 38 starts a line of ten. Cases 89, 101,
                // 111, 120, 130, 139, 147, 155 and 163 carry counts 2 to 10.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[19];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[19];
  
                LibQuest.discrID1 = 38;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 5;
                LibQuest.priseNum1 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 72:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 6;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[10] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[10] + " 6" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 26;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 9;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 73:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 3;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[6] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[6] + " 7" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 23;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 4;
                LibQuest.priseNum1 = 8;
                LibQuest.priseNumExp = 50;
                break;
            case 74:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 4;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[7] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[7] + " 7" + fontMainMap.forMenuQuestTXT[27];

       
                LibQuest.discrID1 = 24;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 3;
                LibQuest.priseNum1 = 350;
                LibQuest.priseNumExp = 50;
                break;
            case 75:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 7;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[8] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[8] + " 8" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 27;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 76:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 12;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[13] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[13] + " 3" + fontMainMap.forMenuQuestTXT[27];

     
                LibQuest.discrID1 = 32;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 4;
                LibQuest.priseID3 = 6;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNum2 = 200;
                LibQuest.priseNumExp = 50;
                break;
            case 77:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 5;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[70] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[70] + " 7" + fontMainMap.forMenuQuestTXT[27];

   
                LibQuest.discrID1 = 25;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 78:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 9;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[11] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[11] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 29;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 10;
                LibQuest.priseNum1 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 79:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 10;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[71] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[71] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 30;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 3;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 80:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 15;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[16] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[16] + " 3" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 35;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 13;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 81:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 20;
                // Entry 20 with logoID1 20 and discrID1 40 begins the line continued by cases 102,
                // 112, 121, 131, 140, 148, 156, 164 and 169, with counts 2 to 10.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[20];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[20];

                LibQuest.discrID1 = 40;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 9;
                LibQuest.priseNum1 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 82:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 1;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[3] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[3] + " 8" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 21;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 700;
                LibQuest.priseNumExp = 50;
                break;
            case 83:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 2;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[4] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[4] + " 8" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 22;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 84:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 7;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[8] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[8] + " 9" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 27;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 7;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 85:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 5;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[70] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[70] + " 8" + fontMainMap.forMenuQuestTXT[27];

   
                LibQuest.discrID1 = 25;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 8;
                LibQuest.priseID3 = 16;
                LibQuest.priseNum1 = 70;
                LibQuest.priseNum2 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 86:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 8;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[12] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[12] + " 6" + fontMainMap.forMenuQuestTXT[27];

        
                LibQuest.discrID1 = 28;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 9;
                LibQuest.priseID3 = 1;
                LibQuest.priseNum1 = 50;
                LibQuest.priseNum2 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 87:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 16;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[72] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[72] + " 3" + fontMainMap.forMenuQuestTXT[27];

   
                LibQuest.discrID1 = 36;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 750;
                LibQuest.priseNumExp = 50;
                break;
            case 88:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 11;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[9] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[9] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 31;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 750;
                LibQuest.priseNumExp = 50;
                break;
            case 89:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 18;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[19] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[19] + " 2" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 38;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 3;
                LibQuest.priseID3 = 11;
                LibQuest.priseNum1 = 350;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 90:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 24;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[24] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[24] + " 2" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 44;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNum2 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 91:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 19;
                // Entry 18 with logoID1 19 and discrID1 39 is used only here. Its single reward of
                // 2500 of id 1 is among the largest literal amounts.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[18];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[18];


                LibQuest.discrID1 = 39;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNumExp = 50;
                break;
            case 92:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 6;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[10] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[10] + " 7" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 26;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 12;
                LibQuest.priseID3 = 13;
                LibQuest.priseNum1 = 150;
                LibQuest.priseNum2 = 100;
                LibQuest.priseNumExp = 50;
                break;
            case 93:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 3;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[6] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[6] + " 8" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 23;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 16;
                LibQuest.priseID3 = 7;
                LibQuest.priseNum1 = 1500;
                LibQuest.priseNum2 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 94:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 4;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[7] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[7] + " 8" + fontMainMap.forMenuQuestTXT[27];

     
                LibQuest.discrID1 = 24;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 4;
                LibQuest.priseID3 = 5;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNum2 = 300;
                LibQuest.priseNumExp = 50;
                break;
            case 95:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 7;
                // Counts reach two digits here. " 10" is inserted as a literal the same way as "
                // 2", so the string is simply one character longer, and discrNum1 10 matches it.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[8] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[8] + " 10" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 27;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 96:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 5;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[70] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[70] + " 9" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 25;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 97:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 9;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[11] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[11] + " 6" + fontMainMap.forMenuQuestTXT[27];

 
                LibQuest.discrID1 = 29;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 3;
                LibQuest.priseNum1 = 5;
                LibQuest.priseNumExp = 50;
                break;
            case 98:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 10;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[71] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[71] + " 6" + fontMainMap.forMenuQuestTXT[27];
 
                LibQuest.discrID1 = 30;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 3;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 99:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 14;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[15] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[15] + " 2" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 34;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 7;
                LibQuest.priseID3 = 8;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 100:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 15;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[16] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[16] + " 4" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 35;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 2000;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 101:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 18;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[19] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[19] + " 3" + fontMainMap.forMenuQuestTXT[27];

   
                LibQuest.discrID1 = 38;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 2;
                LibQuest.priseNum1 = 5;
                LibQuest.priseNumExp = 50;
                break;
            case 102:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 20;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[20] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[20] + " 2" + fontMainMap.forMenuQuestTXT[27];

    
                LibQuest.discrID1 = 40;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 4;
                LibQuest.priseNum1 = 12;
                LibQuest.priseNumExp = 50;
                break;
            case 103:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 25;
                // Entry 25's line begins already at " 2" with logoID1 25 and discrID1 45. Cases
                // 122, 142, 159 and 172 follow with counts 2, 3, 4 and 5.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[25] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[25] + " 2" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 45;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 1500;
                LibQuest.priseNum2 = 1500;
                LibQuest.priseNumExp = 50;
                break;
            case 104:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 1;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[3] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[3] + " 9" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 21;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 5;
                LibQuest.priseID3 = 4;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 105:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 2;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[4] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[4] + " 9" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 22;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNum2 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 106:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 5;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[70] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[70] + " 10" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 25;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNumExp = 50;
                break;
            case 107:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 8;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[12] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[12] + " 7" + fontMainMap.forMenuQuestTXT[27];

     
                LibQuest.discrID1 = 28;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 16;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNum2 = 3500;
                LibQuest.priseNumExp = 50;
                break;
            case 108:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 10;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[71] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[71] + " 7" + fontMainMap.forMenuQuestTXT[27];

     
                LibQuest.discrID1 = 30;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 109:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 16;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[72] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[72] + " 4" + fontMainMap.forMenuQuestTXT[27];

         
                LibQuest.discrID1 = 36;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 110:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 11;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[9] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[9] + " 6" + fontMainMap.forMenuQuestTXT[27];

           
                LibQuest.discrID1 = 31;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 111:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 18;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[19] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[19] + " 4" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 38;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNumExp = 50;
                break;
            case 112:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 20;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[20] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[20] + " 3" + fontMainMap.forMenuQuestTXT[27];

 
                LibQuest.discrID1 = 40;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 12;
                LibQuest.priseID3 = 13;
                LibQuest.priseNum1 = 150;
                LibQuest.priseNum2 = 100;
                LibQuest.priseNumExp = 50;
                break;
            case 113:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 24;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[24] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[24] + " 3" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 44;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 16;
                LibQuest.priseID3 = 7;
                LibQuest.priseNum1 = 1500;
                LibQuest.priseNum2 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 114:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 22;
                // Entry 22 with logoID1 22 and discrID1 42 starts the line continued by cases 132,
                // 141, 149, 157, 165, 170, 175 and 179, with counts 2 to 9.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[22];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[22];


                LibQuest.discrID1 = 42;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 4;
                LibQuest.priseID3 = 5;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNum2 = 300;
                LibQuest.priseNumExp = 50;
                break;
            case 115:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 3;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[6] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[6] + " 9" + fontMainMap.forMenuQuestTXT[27];

       
                LibQuest.discrID1 = 23;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 116:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 6;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[10] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[10] + " 8" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 26;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 117:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 4;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[7] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[7] + " 9" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 24;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 3;
                LibQuest.priseNum1 = 5;
                LibQuest.priseNumExp = 50;
                break;
            case 118:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 9;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[11] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[11] + " 7" + fontMainMap.forMenuQuestTXT[27];

          
                LibQuest.discrID1 = 29;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 3;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 119:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 15;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[16] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[16] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 35;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 7;
                LibQuest.priseID3 = 8;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 120:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 18;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[19] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[19] + " 5" + fontMainMap.forMenuQuestTXT[27];

    
                LibQuest.discrID1 = 38;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 2000;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 121:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 20;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[20] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[20] + " 4" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 40;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 2;
                LibQuest.priseNum1 = 5;
                LibQuest.priseNumExp = 50;
                break;
            case 122:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 25;
                // This case has the same text, logo, discrID1 and discrNum1 as case 103. It
                // differs only in the prize: IDPrise 4 with 12, against case 103's 1500 of id 1
                // and 1500 of id 2.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[25] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[25] + " 2" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 45;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 4;
                LibQuest.priseNum1 = 12;
                LibQuest.priseNumExp = 50;
                break;
            case 123:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 23;
                // Entry 23 with logoID1 23 and discrID1 43 opens the line continued by cases 150,
                // 158, 166, 171, 176 and 180, with counts 2 to 7.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[23];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[23];

  
                LibQuest.discrID1 = 43;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 1500;
                LibQuest.priseNum2 = 1500;
                LibQuest.priseNumExp = 50;
                break;
            case 124:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 1;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[3] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[3] + " 10" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 21;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 5;
                LibQuest.priseID3 = 4;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 125:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 2;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[4] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[4] + " 10" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 22;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNum2 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 126:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 8;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[12] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[12] + " 8" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 28;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNumExp = 50;
                break;
            case 127:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 10;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[71] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[71] + " 8" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 30;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 16;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNum2 = 3500;
                LibQuest.priseNumExp = 50;
                break;
            case 128:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 16;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[72] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[72] + " 5" + fontMainMap.forMenuQuestTXT[27];

   
                LibQuest.discrID1 = 36;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 129:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 11;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[9] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[9] + " 7" + fontMainMap.forMenuQuestTXT[27];

 
                LibQuest.discrID1 = 31;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 130:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 18;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[19] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[19] + " 6" + fontMainMap.forMenuQuestTXT[27];

 
                LibQuest.discrID1 = 38;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 131:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 20;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[20] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[20] + " 5" + fontMainMap.forMenuQuestTXT[27];

     
                LibQuest.discrID1 = 40;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNumExp = 50;
                break;
            case 132:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 22;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[22] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[22] + " 2" + fontMainMap.forMenuQuestTXT[27];

        
                LibQuest.discrID1 = 42;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 12;
                LibQuest.priseID3 = 13;
                LibQuest.priseNum1 = 150;
                LibQuest.priseNum2 = 100;
                LibQuest.priseNumExp = 50;
                break;
            case 133:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 24;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[24] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[24] + " 4" + fontMainMap.forMenuQuestTXT[27];

           
                LibQuest.discrID1 = 44;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 16;
                LibQuest.priseID3 = 7;
                LibQuest.priseNum1 = 1500;
                LibQuest.priseNum2 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 134:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 3;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[6] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[6] + " 10" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 23;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 4;
                LibQuest.priseID3 = 5;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNum2 = 300;
                LibQuest.priseNumExp = 50;
                break;
            case 135:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 4;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[7] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[7] + " 10" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 24;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 136:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 9;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[11] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[11] + " 8" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 29;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 137:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 10;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[71] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[71] + " 9" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 30;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 3;
                LibQuest.priseNum1 = 5;
                LibQuest.priseNumExp = 50;
                break;
            case 138:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 15;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[16] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[16] + " 6" + fontMainMap.forMenuQuestTXT[27];

              
                LibQuest.discrID1 = 35;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 3;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 139:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 18;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[19] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[19] + " 7" + fontMainMap.forMenuQuestTXT[27];

       
                LibQuest.discrID1 = 38;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 7;
                LibQuest.priseID3 = 8;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 140:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 20;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[20] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[20] + " 6" + fontMainMap.forMenuQuestTXT[27];

         
                LibQuest.discrID1 = 40;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 2000;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 141:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 22;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[22] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[22] + " 3" + fontMainMap.forMenuQuestTXT[27];

        
                LibQuest.discrID1 = 42;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 2;
                LibQuest.priseNum1 = 5;
                LibQuest.priseNumExp = 50;
                break;
            case 142:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 25;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[25] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[25] + " 3" + fontMainMap.forMenuQuestTXT[27];

          
                LibQuest.discrID1 = 45;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 4;
                LibQuest.priseNum1 = 12;
                LibQuest.priseNumExp = 50;
                break;
            case 143:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 21;
                // Entry 21 with logoID1 21 and discrID1 41 appears in this case alone. Its reward
                // is 1500 each of ids 1 and 2.
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[21];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[21];

   
                LibQuest.discrID1 = 41;
                LibQuest.discrNum1 = 1;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 1500;
                LibQuest.priseNum2 = 1500;
                LibQuest.priseNumExp = 50;
                break;
            case 144:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 8;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[12] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[12] + " 9" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 28;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 5;
                LibQuest.priseID3 = 4;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 145:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 16;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[72] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[72] + " 6" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 36;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNum2 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 146:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 11;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[9] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[9] + " 8" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 31;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNumExp = 50;
                break;
            case 147:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 18;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[19] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[19] + " 8" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 38;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 16;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNum2 = 3500;
                LibQuest.priseNumExp = 50;
                break;
            case 148:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 20;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[20] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[20] + " 7" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 40;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 149:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 22;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[22] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[22] + " 4" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 42;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 150:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 23;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[23] + " 2" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[23] + " 2" + fontMainMap.forMenuQuestTXT[27];

          
                LibQuest.discrID1 = 43;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 151:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 24;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[24] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[24] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 44;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNumExp = 50;
                break;
            case 152:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 9;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[11] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[11] + " 9" + fontMainMap.forMenuQuestTXT[27];

    
                LibQuest.discrID1 = 29;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 12;
                LibQuest.priseID3 = 13;
                LibQuest.priseNum1 = 150;
                LibQuest.priseNum2 = 100;
                LibQuest.priseNumExp = 50;
                break;
            case 153:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 10;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[71] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[71] + " 10" + fontMainMap.forMenuQuestTXT[27];

  
                LibQuest.discrID1 = 30;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 16;
                LibQuest.priseID3 = 7;
                LibQuest.priseNum1 = 1500;
                LibQuest.priseNum2 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 154:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 15;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[16] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[16] + " 7" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 35;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 4;
                LibQuest.priseID3 = 5;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNum2 = 300;
                LibQuest.priseNumExp = 50;
                break;
            case 155:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 18;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[19] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[19] + " 9" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 38;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 156:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 20;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[20] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[20] + " 8" + fontMainMap.forMenuQuestTXT[27];

    
                LibQuest.discrID1 = 40;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 157:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 22;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[22] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[22] + " 5" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 42;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 3;
                LibQuest.priseNum1 = 5;
                LibQuest.priseNumExp = 50;
                break;
            case 158:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 23;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[23] + " 3" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[23] + " 3" + fontMainMap.forMenuQuestTXT[27];

    
                LibQuest.discrID1 = 43;
                LibQuest.discrNum1 = 3;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 3;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 159:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 25;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[25] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[25] + " 4" + fontMainMap.forMenuQuestTXT[27];

 
                LibQuest.discrID1 = 45;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 7;
                LibQuest.priseID3 = 8;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 160:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 8;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[12] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[12] + " 10" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 28;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 2000;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 161:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 16;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[72] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[72] + " 7" + fontMainMap.forMenuQuestTXT[27];

   
                LibQuest.discrID1 = 36;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 2;
                LibQuest.priseNum1 = 5;
                LibQuest.priseNumExp = 50;
                break;
            case 162:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 11;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[9] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[9] + " 9" + fontMainMap.forMenuQuestTXT[27];

        
                LibQuest.discrID1 = 31;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 4;
                LibQuest.priseNum1 = 12;
                LibQuest.priseNumExp = 50;
                break;
            case 163:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 18;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[19] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[19] + " 10" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 38;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 2;
                LibQuest.priseNum1 = 1500;
                LibQuest.priseNum2 = 1500;
                LibQuest.priseNumExp = 50;
                break;
            case 164:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 20;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[20] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[20] + " 9" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 40;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 5;
                LibQuest.priseID3 = 4;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 165:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 22;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[22] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[22] + " 6" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 42;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 10;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNum2 = 250;
                LibQuest.priseNumExp = 50;
                break;
            case 166:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 23;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[23] + " 4" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[23] + " 4" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 43;
                LibQuest.discrNum1 = 4;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 16;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNumExp = 50;
                break;
            case 167:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 9;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[11] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[11] + " 10" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 29;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 2;
                LibQuest.priseID3 = 16;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNum2 = 3500;
                LibQuest.priseNumExp = 50;
                break;
            case 168:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 15;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[16] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[16] + " 8" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 35;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 169:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 20;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[20] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[20] + " 10" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 40;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 170:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 22;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[22] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[22] + " 7" + fontMainMap.forMenuQuestTXT[27];

        
                LibQuest.discrID1 = 42;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 14;
                LibQuest.priseID3 = 15;
                LibQuest.priseNum1 = 300;
                LibQuest.priseNum2 = 120;
                LibQuest.priseNumExp = 50;
                break;
            case 171:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 23;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[23] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[23] + " 5" + fontMainMap.forMenuQuestTXT[27];

     
                LibQuest.discrID1 = 43;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 2500;
                LibQuest.priseNumExp = 50;
                break;
            case 172:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 25;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[25] + " 5" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[25] + " 5" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 45;
                LibQuest.discrNum1 = 5;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 12;
                LibQuest.priseID3 = 13;
                LibQuest.priseNum1 = 150;
                LibQuest.priseNum2 = 100;
                LibQuest.priseNumExp = 50;
                break;
            case 173:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 16;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[72] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[72] + " 8" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 36;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 16;
                LibQuest.priseID3 = 7;
                LibQuest.priseNum1 = 1500;
                LibQuest.priseNum2 = 500;
                LibQuest.priseNumExp = 50;
                break;
            case 174:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 11;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[9] + " 10" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[9] + " 10" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 31;
                LibQuest.discrNum1 = 10;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 4;
                LibQuest.priseID3 = 5;
                LibQuest.priseNum1 = 200;
                LibQuest.priseNum2 = 300;
                LibQuest.priseNumExp = 50;
                break;
            case 175:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 22;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[22] + " 8" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[22] + " 8" + fontMainMap.forMenuQuestTXT[27];

                LibQuest.discrID1 = 42;
                LibQuest.discrNum1 = 8;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 1;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 176:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 23;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[23] + " 6" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[23] + " 6" + fontMainMap.forMenuQuestTXT[27];

      
                LibQuest.discrID1 = 43;
                LibQuest.discrNum1 = 6;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 1;
                LibQuest.priseID2 = 2;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 177:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 13;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[14];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[14];


                // This block reuses case 29's entry 14, logoID1 13 and discrID1 33 without adding
                // a count, but sets discrNum1 2 and a PriseSunduk-style prize of 5.
                LibQuest.discrID1 = 33;
                LibQuest.discrNum1 = 2;

                LibQuest.IDPrise = 3;
                LibQuest.priseNum1 = 5;
                LibQuest.priseNumExp = 50;
                break;
            case 178:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 15;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[16] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[16] + " 9" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 35;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 3;
                LibQuest.priseNum1 = 1000;
                LibQuest.priseNumExp = 50;
                break;
            case 179:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 22;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[22] + " 9" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[22] + " 9" + fontMainMap.forMenuQuestTXT[27];


                LibQuest.discrID1 = 42;
                LibQuest.discrNum1 = 9;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 7;
                LibQuest.priseID3 = 8;
                LibQuest.priseNum1 = 500;
                LibQuest.priseNum2 = 50;
                LibQuest.priseNumExp = 50;
                break;
            case 180:
                LibQuest.IDQuest = 12;
                LibQuest.IDLogo = 5;
                LibQuest.logoID1 = 23;
                LibQuest.discrQuest = fontMainMap.forMenuQuestTXT[23] + " 7" + fontMainMap.forMenuQuestTXT[27];
                LibQuest.discrQPC = fontMainMap.forMenuQuestTXT[23] + " 7" + fontMainMap.forMenuQuestTXT[27];

        
                LibQuest.discrID1 = 43;
                LibQuest.discrNum1 = 7;

                LibQuest.IDPrise = 1;
                LibQuest.priseID1 = 2;
                LibQuest.priseID2 = 1;
                LibQuest.priseID3 = 9;
                LibQuest.priseNum1 = 2000;
                LibQuest.priseNum2 = 150;
                LibQuest.priseNumExp = 50;
                break;
            case 220:
                // From here, each case builds its quest from two calls. The task helper fills
                // IDQuest, the logos, the text and the discr target fields; the prize helper then
                // fills IDPrise, the prise slots and priseNumExp. The two write disjoint fields,
                // so swapping the calls gives the same result. Case 220 becomes IDQuest 10 with
                // logoID1 16, discrID1 16 and discrNum1 30, plus one reward of 100 of id 2 and
                // priseNumExp 75.
                ProizvestiNresursa(LibQuest, 16, 30, 16);
                // For case 220, discrQuest is entry 34, then "30", a space, getStringRes(16)
                // (entry 74) and a period. discrQPC is the same without the period.
                Prise1res(LibQuest, 2, 100, 75);
                break;
            case 221:
                // The target is 8 of id 10, and the reward on the next line pays 25 of that same
                // id 10 with priseNumExp 100.
                ProizvestiNresursa(LibQuest, 10, 8, 10);
                Prise1res(LibQuest, 10, 25, 100);
                break;
            case 222:
                // SobratNresursa gives IDQuest 5. Its discrQuest is entry 31, then "75", a space,
                // getStringRes(1) (entry 55) and a period. discrID1 and logoID1 are both 1 because
                // the same number is passed twice.
                SobratNresursa(LibQuest, 1, 75, 1);
                Prise1res(LibQuest, 2, 150, 100);
                break;
            case 223:
                ProizvestiNresursa(LibQuest, 9, 20, 9);
                // Prise2res takes id, amount, id, amount, experience: 10 of id 10 goes to priseID2
                // and priseNum1, and 100 of id 16 goes to priseID3 and priseNum2, with priseNumExp
                // 75.
                Prise2res(LibQuest, 10, 10, 16, 100, 75);
                break;
            case 224:
                SobratNresursa(LibQuest, 2, 50, 2);
                Prise1res(LibQuest, 2, 150, 125);
                break;
            case 225:
                ProizvestiNresursa(LibQuest, 10, 16, 10);
                Prise1res(LibQuest, 2, 150, 75);
                break;
            case 226:
                // SzhechZa1VizitNliniy gives IDQuest 4, logoID1 18 and discrID1 18, and stores 50
                // in discrNum1. The text uses entry 30 and entry 45 around the count.
                SzhechZa1VizitNliniy(LibQuest, 50);
                Prise1res(LibQuest, 9, 35, 100);
                break;
            case 227:
                SobratNresursa(LibQuest, 1, 150, 1);
                Prise2res(LibQuest, 10, 35, 3, 150, 75);
                break;
            case 228:
                // SobratNplitok gives IDQuest 6 with logoID1 and discrID1 both 17, and discrNum1
                // 200. It shares text entries 31 and 43 with SobratZa1VizitNplitok's pattern but
                // uses a different prefix.
                SobratNplitok(LibQuest, 200);
                Prise1res(LibQuest, 9, 50, 75);
                break;
            case 229:
                // ProizvestiNiMresursa sets IDQuest 11, IDLogo 2, logoID1 9 and logoID2 10, with
                // targets 25 under discrID1 9 and 30 under discrID2 10. discrQuest is entry 34,
                // "25", a space, entry 63, a space, entry 46, a space, "30", a line break, entry
                // 64 and a period.
                ProizvestiNiMresursa(LibQuest, 9, 25, 9, 10, 30, 10);
                Prise2res(LibQuest, 10, 30, 16, 250, 75);
                break;
            case 230:
                // SlomatInstrument(LibQuest, 2, 51) gives IDQuest 14, IDLogo 7, logoID1 2, logoID2
                // 3, discrID1 51 and a fixed discrNum1 of 1000. The calls here pair items 1, 2, 3
                // and 4 with 50, 51, 52 and 53, that is 49 plus the item.
                SlomatInstrument(LibQuest, 2, 51);
                Prise1res(LibQuest, 2, 150, 75);
                break;
            case 231:
                SobratNplitok(LibQuest, 400);
                Prise2res(LibQuest, 10, 20, 16, 250, 100);
                break;
            case 232:
                // ZavershitZa1VizitNbonusov gives IDQuest 3 and IDLogo 3, with discrID1 20 and
                // discrNum1 5. It writes no logoID1, so that field keeps LibraryCore's initial
                // value.
                ZavershitZa1VizitNbonusov(LibQuest, 5);
                Prise1res(LibQuest, 9, 50, 100);
                break;
            case 233:
                ProizvestiNresursa(LibQuest, 9, 40, 9);
                Prise2res(LibQuest, 10, 50, 3, 100, 75);
                break;
            case 234:
                // PochinitInstrument(LibQuest, 1, 50) differs from SlomatInstrument with the same
                // arguments in IDQuest (15 instead of 14), logoID2 (2 instead of 3) and the text
                // prefix (entry 36 instead of 35).
                PochinitInstrument(LibQuest, 1, 50);
                Prise1res(LibQuest, 2, 200, 75);
                break;
            case 235:
                // SobratZa1VizitNres gives IDQuest 1. discrQuest is entry 28, "220", a line break,
                // entry 74 and a period; discrQPC replaces the line break with a space and drops
                // the period.
                SobratZa1VizitNres(LibQuest, 16, 220, 16);
                Prise1res(LibQuest, 16, 200, 100);
                break;
            case 236:
                SzhechNliniy(LibQuest, 250);
                // PriseCoins(LibQuest, 100, 75) stores IDPrise 1, priseID1 3 and priseNum1 100. It
                // sets no prise id, unlike Prise1res, which also fills priseID2.
                PriseCoins(LibQuest, 100, 75);
                break;
            case 237:
                ProizvestiNiMresursa(LibQuest, 9, 30, 9, 10, 30, 10);
                Prise1res(LibQuest, 9, 50, 75);
                break;
            case 238:
                SobratNplitok(LibQuest, 700);
                Prise1res(LibQuest, 16, 300, 75);
                break;
            case 239:
                SlomatInstrument(LibQuest, 3, 52);
                PriseCoins(LibQuest, 50, 75);
                break;
            case 240:
                SobratNresursa(LibQuest, 2, 250, 2);
                Prise1res(LibQuest, 9, 40, 50);
                break;
            case 241:
                SobratZa1VizitNplitok(LibQuest, 500);
                Prise2res(LibQuest, 10, 30, 3, 100, 75);
                break;
            case 242:
                SlomatInstrument(LibQuest, 2, 51);
                PriseCoins(LibQuest, 50, 75);
                break;
            case 243:
                // PoigratVkozino gives IDQuest 17 and IDLogo 6, with discrID1 19 and discrNum1 5.
                // Its text puts entry 49 after the number, separated by a space.
                PoigratVkozino(LibQuest, 5);
                Prise1res(LibQuest, 9, 20, 100);
                break;
            case 244:
                SzhechZa1VizitNliniy(LibQuest, 150);
                Prise1res(LibQuest, 16, 100, 75);
                break;
            case 245:
                SobratZa1VizitNplitok(LibQuest, 750);
                Prise1res(LibQuest, 10, 75, 100);
                break;
            case 246:
                PochinitInstrument(LibQuest, 3, 52);
                Prise1res(LibQuest, 1, 50, 50);
                break;
            case 247:
                PochinitInstrument(LibQuest, 2, 51);
                Prise1res(LibQuest, 2, 35, 75);
                break;
            case 248:
                // SobratNiMresursa gives IDQuest 9 and two targets: 500 of discrID1 1 and 375 of
                // discrID2 2. Its text joins the two parts with entry 46, and the line break comes
                // before the second resource name.
                SobratNiMresursa(LibQuest, 1, 500, 1, 2, 375, 2);
                Prise1res(LibQuest, 10, 20, 50);
                break;
            case 249:
                // ZavershitNbonusov gives IDQuest 7 and the same discrID1 20 as
                // ZavershitZa1VizitNbonusov in case 232. The two tasks are told apart only by
                // IDQuest and their text prefix (entry 32 versus 29).
                ZavershitNbonusov(LibQuest, 10);
                Prise1res(LibQuest, 10, 75, 100);
                break;
            case 250:
                SobratNresursa(LibQuest, 3, 250, 3);
                Prise1res(LibQuest, 11, 50, 50);
                break;
            case 251:
                PoigratVkozino(LibQuest, 7);
                Prise1res(LibQuest, 2, 250, 75);
                break;
            case 252:
                SobratNplitok(LibQuest, 1500);
                Prise1res(LibQuest, 1, 250, 75);
                break;
            case 253:
                ZavershitNbonusov(LibQuest, 10);
                Prise1res(LibQuest, 16, 200, 50);
                break;
            case 254:
                ZavershitZa1VizitNbonusov(LibQuest, 6);
                PriseCoins(LibQuest, 100, 50);
                break;
            case 255:
                ProizvestiNiMresursa(LibQuest, 16, 300, 16, 11, 100, 11);
                Prise1res(LibQuest, 10, 40, 100);
                break;
            case 256:
                SobratZa1VizitNres(LibQuest, 1, 400, 1);
                Prise1res(LibQuest, 9, 30, 50);
                break;
            case 257:
                SobratZa1VizitNplitok(LibQuest, 1000);
                // PriseSunduk(LibQuest, 3, 75) stores IDPrise 3 and priseNum1 3. No prise id slot
                // is set.
                PriseSunduk(LibQuest, 3, 75);
                break;
            case 258:
                SzhechNliniy(LibQuest, 500);
                // PriseKey(LibQuest, 5, 100) stores IDPrise 2 and priseNum1 5. priseNumExp is 100.
                PriseKey(LibQuest, 5, 100);
                break;
            case 259:
                SobratNresursa(LibQuest, 3, 500, 3);
                // PriseShield(LibQuest, 8, 100) stores IDPrise 4 and priseNum1 8.
                PriseShield(LibQuest, 8, 100);
                break;
            case 260:
                ProizvestiNresursa(LibQuest, 9, 100, 9);
                Prise1res(LibQuest, 9, 30, 50);
                break;
            case 261:
                SlomatInstrument(LibQuest, 1, 50);
                Prise1res(LibQuest, 16, 100, 75);
                break;
            case 262:
                SlomatInstrument(LibQuest, 2, 51);
                Prise1res(LibQuest, 16, 100, 100);
                break;
            case 263:
                SlomatInstrument(LibQuest, 3, 52);
                Prise1res(LibQuest, 16, 100, 100);
                break;
            case 264:
                PoigratVkozino(LibQuest, 10);
                Prise1res(LibQuest, 2, 400, 50);
                break;
            case 265:
                SzhechZa1VizitNliniy(LibQuest, 250);
                Prise1res(LibQuest, 3, 200, 75);
                break;
            case 266:
                // OtkritNsunduka gives IDQuest 20 and IDLogo 8, with discrNum1 3 and the fixed
                // discrID1 99. It sets no logoID1.
                OtkritNsunduka(LibQuest, 3);
                Prise1res(LibQuest, 16, 500, 125);
                break;
            case 267:
                // SdelatPozhertvovanie gives IDQuest 21, IDLogo 9 and discrID1 100. Its discrQPC
                // is entry 42 alone, so the count 1 appears only in discrQuest and discrNum1.
                SdelatPozhertvovanie(LibQuest, 1);
                PriseCoins(LibQuest, 100, 100);
                break;
            case 268:
                SobratNiMresursa(LibQuest, 16, 250, 16, 5, 125, 5);
                Prise1res(LibQuest, 9, 100, 100);
                break;
            case 269:
                SobratZa1VizitNplitok(LibQuest, 1250);
                Prise1res(LibQuest, 9, 50, 125);
                break;
            case 270:
                SobratZa1VizitNres(LibQuest, 2, 500, 2);
                PriseCoins(LibQuest, 100, 125);
                break;
            case 271:
                ZavershitNbonusov(LibQuest, 10);
                Prise1res(LibQuest, 1, 250, 75);
                break;
            case 272:
                SzhechNliniy(LibQuest, 1500);
                Prise1res(LibQuest, 9, 100, 125);
                break;
            case 273:
                SobratNresursa(LibQuest, 16, 1000, 16);
                Prise1res(LibQuest, 10, 20, 125);
                break;
            case 274:
                ProizvestiNresursa(LibQuest, 11, 150, 11);
                Prise1res(LibQuest, 1, 350, 75);
                break;
            case 275:
                ZavershitZa1VizitNbonusov(LibQuest, 12);
                Prise1res(LibQuest, 10, 50, 75);
                break;
            case 276:
                PoigratVkozino(LibQuest, 10);
                PriseCoins(LibQuest, 150, 125);
                break;
            case 277:
                SobratZa1VizitNplitok(LibQuest, 2250);
                PriseSunduk(LibQuest, 5, 125);
                break;
            case 278:
                SzhechZa1VizitNliniy(LibQuest, 600);
                Prise1res(LibQuest, 9, 20, 100);
                break;
            case 279:
                ProizvestiNiMresursa(LibQuest, 9, 150, 9, 10, 150, 10);
                Prise1res(LibQuest, 10, 20, 125);
                break;
            case 280:
                SlomatInstrument(LibQuest, 1, 50);
                Prise1res(LibQuest, 1, 100, 125);
                break;
            case 281:
                SlomatInstrument(LibQuest, 2, 51);
                Prise1res(LibQuest, 2, 100, 100);
                break;
            case 282:
                SlomatInstrument(LibQuest, 3, 52);
                Prise1res(LibQuest, 3, 100, 75);
                break;
            case 283:
                // ProdatNaRinkeNres with resource 11 stores discrID1 120 + 11 = 131 and discrNum1
                // 300. logoID1 is 11 and logoID2 is 17.
                ProdatNaRinkeNres(LibQuest, 11, 300, 11);
                Prise1res(LibQuest, 9, 50, 75);
                break;
            case 284:
                SdelatPozhertvovanie(LibQuest, 3);
                PriseKey(LibQuest, 3, 100);
                break;
            case 285:
                SobratNplitok(LibQuest, 4500);
                Prise1res(LibQuest, 11, 70, 125);
                break;
            case 286:
                SobratNiMresursa(LibQuest, 5, 250, 5, 4, 175, 4);
                Prise1res(LibQuest, 12, 15, 125);
                break;
            case 287:
                // KupitNaRinkeNres with resource 10 stores discrID1 100 + 10 = 110 and discrNum1
                // 100. For resources 1 to 16 the purchase ids 101 to 116 never overlap the sale
                // ids 121 to 136.
                KupitNaRinkeNres(LibQuest, 10, 100, 10);
                Prise1res(LibQuest, 10, 30, 100);
                break;
            case 288:
                OtkritNsunduka(LibQuest, 10);
                PriseCoins(LibQuest, 200, 125);
                break;
            case 289:
                ZavershitNbonusov(LibQuest, 30);
                Prise1res(LibQuest, 12, 40, 125);
                break;
            case 290:
                SzhechZa1VizitNliniy(LibQuest, 1200);
                Prise1res(LibQuest, 2, 300, 75);
                break;
            case 291:
                ProizvestiNresursa(LibQuest, 9, 400, 9);
                Prise1res(LibQuest, 6, 25, 125);
                break;
            case 292:
                SobratZa1VizitNres(LibQuest, 5, 125, 5);
                Prise1res(LibQuest, 5, 50, 125);
                break;
            case 293:
                SobratNplitok(LibQuest, 6000);
                PriseShield(LibQuest, 24, 125);
                break;
            case 294:
                SobratNiMresursa(LibQuest, 1, 1250, 1, 2, 750, 2);
                Prise2res(LibQuest, 4, 30, 6, 30, 125);
                break;
            case 295:
                ZavershitZa1VizitNbonusov(LibQuest, 12);
                Prise1res(LibQuest, 9, 50, 75);
                break;
            case 296:
                PoigratVkozino(LibQuest, 20);
                PriseKey(LibQuest, 5, 125);
                break;
            case 297:
                ProdatNaRinkeNres(LibQuest, 1, 1000, 1);
                Prise1res(LibQuest, 5, 100, 75);
                break;
            case 298:
                ProizvestiNiMresursa(LibQuest, 12, 30, 12, 13, 30, 13);
                Prise1res(LibQuest, 4, 100, 100);
                break;
            case 299:
                SobratZa1VizitNplitok(LibQuest, 4500);
                Prise1res(LibQuest, 1, 350, 125);
                break;
            case 300:
                SobratNresursa(LibQuest, 4, 500, 4);
                Prise1res(LibQuest, 16, 400, 100);
                break;
            case 301:
                SzhechNliniy(LibQuest, 2000);
                PriseSunduk(LibQuest, 7, 125);
                break;
            case 302:
                SlomatInstrument(LibQuest, 2, 51);
                Prise1res(LibQuest, 10, 15, 125);
                break;
            case 303:
                PochinitInstrument(LibQuest, 2, 51);
                Prise1res(LibQuest, 5, 40, 100);
                break;
            case 304:
                KupitNaRinkeNres(LibQuest, 13, 30, 13);
                Prise2res(LibQuest, 12, 20, 13, 20, 125);
                break;
            case 305:
                SdelatPozhertvovanie(LibQuest, 3);
                Prise2res(LibQuest, 9, 50, 10, 50, 125);
                break;
            case 306:
                SzhechZa1VizitNliniy(LibQuest, 1500);
                PriseCoins(LibQuest, 300, 125);
                break;
            case 307:
                ProdatNaRinkeNres(LibQuest, 11, 500, 11);
                Prise1res(LibQuest, 3, 300, 125);
                break;
            case 308:
                PoigratVkozino(LibQuest, 20);
                Prise1res(LibQuest, 6, 100, 100);
                break;
            case 309:
                SobratNresursa(LibQuest, 16, 1250, 16);
                Prise1res(LibQuest, 2, 350, 100);
                break;
            case 310:
                SlomatInstrument(LibQuest, 1, 50);
                Prise1res(LibQuest, 5, 50, 125);
                break;
            case 311:
                PochinitInstrument(LibQuest, 1, 50);
                Prise1res(LibQuest, 12, 25, 150);
                break;
            case 312:
                SobratNplitok(LibQuest, 7500);
                Prise1res(LibQuest, 1, 500, 100);
                break;
            case 313:
                ZavershitNbonusov(LibQuest, 35);
                Prise1res(LibQuest, 3, 350, 150);
                break;
            case 314:
                ProizvestiNresursa(LibQuest, 11, 300, 11);
                PriseKey(LibQuest, 5, 100);
                break;
            case 315:
                // With two resources, logoID2 is 16 and the second text part uses
                // getStringRes(16), which is entry 74. The targets are 400 under discrID1 9 and
                // 700 under discrID2 16.
                ProizvestiNiMresursa(LibQuest, 9, 400, 9, 16, 700, 16);
                Prise1res(LibQuest, 16, 1000, 150);
                break;
            case 316:
                SobratNiMresursa(LibQuest, 4, 125, 4, 6, 100, 6);
                Prise1res(LibQuest, 14, 15, 150);
                break;
            case 317:
                OtkritNsunduka(LibQuest, 10);
                PriseCoins(LibQuest, 500, 150);
                break;
            case 318:
                SobratNresursa(LibQuest, 2, 875, 2);
                Prise1res(LibQuest, 2, 250, 125);
                break;
            case 319:
                ZavershitZa1VizitNbonusov(LibQuest, 10);
                Prise2res(LibQuest, 4, 40, 6, 35, 125);
                break;
            case 320:
                SobratZa1VizitNres(LibQuest, 6, 125, 6);
                Prise1res(LibQuest, 11, 100, 150);
                break;
            case 321:
                SobratNresursa(LibQuest, 3, 1400, 3);
                Prise1res(LibQuest, 1, 500, 125);
                break;
            case 322:
                SzhechZa1VizitNliniy(LibQuest, 1500);
                Prise1res(LibQuest, 2, 400, 125);
                break;
            case 323:
                ProizvestiNiMresursa(LibQuest, 9, 250, 9, 10, 250, 10);
                PriseSunduk(LibQuest, 5, 150);
                break;
            case 324:
                SlomatInstrument(LibQuest, 2, 51);
                Prise2res(LibQuest, 10, 30, 3, 150, 125);
                break;
            case 325:
                ZavershitNbonusov(LibQuest, 40);
                Prise2res(LibQuest, 9, 50, 1, 400, 150);
                break;
            case 326:
                SobratNiMresursa(LibQuest, 3, 900, 3, 2, 500, 2);
                PriseShield(LibQuest, 12, 100);
                break;
            case 327:
                KupitNaRinkeNres(LibQuest, 2, 500, 2);
                PriseCoins(LibQuest, 500, 125);
                break;
            case 328:
                SdelatPozhertvovanie(LibQuest, 5);
                Prise1res(LibQuest, 4, 150, 100);
                break;
            case 329:
                ProizvestiNresursa(LibQuest, 9, 400, 9);
                Prise1res(LibQuest, 6, 150, 100);
                break;
            case 330:
                ZavershitZa1VizitNbonusov(LibQuest, 15);
                PriseKey(LibQuest, 5, 150);
                break;
            case 331:
                SobratNplitok(LibQuest, 9000);
                Prise1res(LibQuest, 11, 150, 150);
                break;
            case 332:
                SobratZa1VizitNres(LibQuest, 1, 750, 1);
                Prise2res(LibQuest, 1, 500, 2, 500, 100);
                break;
            case 333:
                OtkritNsunduka(LibQuest, 12);
                Prise2res(LibQuest, 5, 200, 4, 100, 125);
                break;
            case 334:
                SzhechNliniy(LibQuest, 2500);
                Prise1res(LibQuest, 3, 300, 100);
                break;
            case 335:
                SobratZa1VizitNplitok(LibQuest, 4500);
                Prise1res(LibQuest, 7, 450, 100);
                break;
            case 336:
                ProdatNaRinkeNres(LibQuest, 1, 3000, 1);
                Prise1res(LibQuest, 13, 15, 150);
                break;
            case 337:
                PoigratVkozino(LibQuest, 25);
                Prise2res(LibQuest, 10, 40, 9, 50, 125);
                break;
            case 338:
                ProizvestiNiMresursa(LibQuest, 11, 500, 11, 16, 1000, 16);
                Prise1res(LibQuest, 9, 30, 150);
                break;
            case 339:
                ZavershitNbonusov(LibQuest, 50);
                Prise1res(LibQuest, 8, 50, 100);
                break;
            case 340:
                SobratNplitok(LibQuest, 12000);
                Prise1res(LibQuest, 9, 40, 125);
                break;
            case 341:
                ProizvestiNresursa(LibQuest, 11, 500, 11);
                Prise1res(LibQuest, 5, 200, 150);
                break;
            case 342:
                ProdatNaRinkeNres(LibQuest, 11, 1000, 11);
                Prise1res(LibQuest, 14, 10, 150);
                break;
            case 343:
                SobratZa1VizitNplitok(LibQuest, 6000);
                PriseSunduk(LibQuest, 5, 125);
                break;
            case 344:
                ZavershitZa1VizitNbonusov(LibQuest, 20);
                PriseShield(LibQuest, 12, 150);
                break;
            case 345:
                SobratNresursa(LibQuest, 2, 1500, 2);
                Prise2res(LibQuest, 5, 250, 6, 75, 150);
                break;
            case 346:
                KupitNaRinkeNres(LibQuest, 16, 1000, 16);
                Prise2res(LibQuest, 11, 150, 3, 300, 125);
                break;
            case 347:
                OtkritNsunduka(LibQuest, 15);
                Prise1res(LibQuest, 10, 40, 150);
                break;
            case 348:
                SobratNiMresursa(LibQuest, 5, 750, 5, 4, 750, 4);
                Prise1res(LibQuest, 1, 700, 150);
                break;
            case 349:
                SzhechNliniy(LibQuest, 3000);
                Prise1res(LibQuest, 12, 20, 100);
                break;
            case 350:
                PoigratVkozino(LibQuest, 30);
                Prise1res(LibQuest, 15, 3, 125);
                break;
            case 351:
                SobratZa1VizitNres(LibQuest, 2, 750, 2);
                Prise1res(LibQuest, 5, 300, 150);
                break;
            case 352:
                SzhechZa1VizitNliniy(LibQuest, 1750);
                Prise2res(LibQuest, 12, 20, 13, 20, 150);
                break;
            case 353:
                SlomatInstrument(LibQuest, 1, 50);
                PriseKey(LibQuest, 5, 175);
                break;
            case 354:
                PochinitInstrument(LibQuest, 1, 50);
                PriseCoins(LibQuest, 500, 125);
                break;
            case 355:
                SobratNresursa(LibQuest, 5, 1000, 5);
                Prise1res(LibQuest, 2, 600, 175);
                break;
            case 356:
                SobratNresursa(LibQuest, 1, 2200, 1);
                Prise1res(LibQuest, 3, 400, 150);
                break;
            case 357:
                SobratNiMresursa(LibQuest, 1, 2200, 1, 16, 1700, 16);
                Prise2res(LibQuest, 7, 500, 16, 1000, 150);
                break;
            case 358:
                KupitNaRinkeNres(LibQuest, 9, 350, 9);
                Prise2res(LibQuest, 5, 250, 16, 500, 125);
                break;
            case 359:
                ProizvestiNresursa(LibQuest, 10, 400, 10);
                Prise1res(LibQuest, 4, 180, 175);
                break;
            case 360:
                SobratNplitok(LibQuest, 15000);
                Prise1res(LibQuest, 11, 200, 125);
                break;
            case 361:
                SobratZa1VizitNres(LibQuest, 5, 500, 5);
                PriseSunduk(LibQuest, 7, 175);
                break;
            case 362:
                SobratZa1VizitNplitok(LibQuest, 7500);
                Prise1res(LibQuest, 6, 170, 125);
                break;
            case 363:
                SzhechZa1VizitNliniy(LibQuest, 2000);
                Prise1res(LibQuest, 7, 750, 150);
                break;
            case 364:
                ZavershitNbonusov(LibQuest, 70);
                Prise1res(LibQuest, 16, 400, 175);
                break;
            case 365:
                ProizvestiNiMresursa(LibQuest, 12, 100, 12, 13, 100, 13);
                Prise2res(LibQuest, 3, 300, 16, 600, 125);
                break;
            case 366:
                SzhechNliniy(LibQuest, 3500);
                Prise2res(LibQuest, 5, 300, 14, 10, 150);
                break;
            case 367:
                SobratZa1VizitNres(LibQuest, 4, 250, 4);
                Prise1res(LibQuest, 9, 80, 125);
                break;
            case 368:
                ProizvestiNresursa(LibQuest, 12, 300, 12);
                Prise1res(LibQuest, 8, 70, 125);
                break;
            case 369:
                ZavershitZa1VizitNbonusov(LibQuest, 25);
                PriseKey(LibQuest, 7, 150);
                break;
            case 370:
                ProdatNaRinkeNres(LibQuest, 12, 100, 12);
                Prise2res(LibQuest, 8, 50, 7, 350, 175);
                break;
            case 371:
                SobratNresursa(LibQuest, 16, 2000, 16);
                Prise2res(LibQuest, 1, 750, 2, 750, 175);
                break;
            case 372:
                PoigratVkozino(LibQuest, 35);
                Prise1res(LibQuest, 10, 80, 175);
                break;
            case 373:
                SdelatPozhertvovanie(LibQuest, 7);
                Prise2res(LibQuest, 1, 1000, 9, 100, 150);
                break;
            case 374:
                ZavershitNbonusov(LibQuest, 100);
                PriseShield(LibQuest, 12, 150);
                break;
            case 375:
                SobratZa1VizitNres(LibQuest, 3, 1000, 3);
                Prise1res(LibQuest, 12, 30, 175);
                break;
            case 376:
                KupitNaRinkeNres(LibQuest, 8, 100, 8);
                Prise2res(LibQuest, 10, 80, 2, 800, 125);
                break;
            case 377:
                SobratZa1VizitNres(LibQuest, 6, 185, 6);
                Prise1res(LibQuest, 13, 20, 150);
                break;
            case 378:
                SobratNresursa(LibQuest, 6, 1000, 6);
                PriseCoins(LibQuest, 750, 125);
                break;
            case 379:
                ProizvestiNresursa(LibQuest, 13, 250, 13);
                Prise1res(LibQuest, 1, 1000, 125);
                break;
            case 380:
                ZavershitZa1VizitNbonusov(LibQuest, 30);
                Prise2res(LibQuest, 4, 150, 6, 120, 125);
                break;
            case 381:
                ProizvestiNiMresursa(LibQuest, 9, 350, 9, 10, 350, 10);
                Prise2res(LibQuest, 3, 300, 16, 1000, 175);
                break;
            case 382:
                ProdatNaRinkeNres(LibQuest, 5, 300, 5);
                PriseSunduk(LibQuest, 7, 150);
                break;
            case 383:
                PoigratVkozino(LibQuest, 40);
                Prise1res(LibQuest, 14, 15, 125);
                break;
            case 384:
                ProizvestiNresursa(LibQuest, 8, 300, 8);
                Prise1res(LibQuest, 15, 5, 125);
                break;
            case 385:
                ProizvestiNresursa(LibQuest, 11, 700, 11);
                Prise2res(LibQuest, 7, 750, 1, 750, 175);
                break;
            case 386:
                SobratNplitok(LibQuest, 18000);
                Prise2res(LibQuest, 15, 5, 13, 20, 125);
                break;
            case 387:
                SobratNresursa(LibQuest, 4, 1250, 4);
                Prise1res(LibQuest, 2, 800, 175);
                break;
            case 388:
                SzhechNliniy(LibQuest, 4000);
                Prise1res(LibQuest, 3, 500, 175);
                break;
            case 389:
                SlomatInstrument(LibQuest, 3, 52);
                PriseKey(LibQuest, 10, 175);
                break;
            case 390:
                PochinitInstrument(LibQuest, 3, 52);
                Prise1res(LibQuest, 4, 220, 175);
                break;
            case 391:
                OtkritNsunduka(LibQuest, 17);
                Prise2res(LibQuest, 8, 75, 16, 1250, 125);
                break;
            case 392:
                SobratZa1VizitNplitok(LibQuest, 9000);
                PriseCoins(LibQuest, 750, 125);
                break;
            case 393:
                SobratNiMresursa(LibQuest, 1, 4500, 1, 2, 4000, 2);
                Prise1res(LibQuest, 5, 400, 175);
                break;
            case 394:
                SzhechZa1VizitNliniy(LibQuest, 2250);
                Prise1res(LibQuest, 6, 200, 150);
                break;
            case 395:
                SobratNresursa(LibQuest, 7, 5000, 7);
                Prise2res(LibQuest, 9, 100, 1, 1200, 150);
                break;
            case 396:
                ProizvestiNresursa(LibQuest, 16, 2500, 16);
                Prise2res(LibQuest, 9, 150, 10, 100, 150);
                break;
            case 397:
                ProizvestiNresursa(LibQuest, 9, 800, 9);
                Prise1res(LibQuest, 7, 1000, 175);
                break;
            case 398:
                ProdatNaRinkeNres(LibQuest, 9, 400, 9);
                PriseSunduk(LibQuest, 10, 150);
                break;
            case 399:
                ZavershitNbonusov(LibQuest, 125);
                Prise1res(LibQuest, 8, 100, 150);
                break;
            case 400:
                SzhechNliniy(LibQuest, 5000);
                Prise1res(LibQuest, 9, 120, 175);
                break;
            case 401:
                OtkritNsunduka(LibQuest, 20);
                Prise1res(LibQuest, 11, 300, 150);
                break;
            case 402:
                ProizvestiNresursa(LibQuest, 12, 450, 12);
                Prise2res(LibQuest, 10, 100, 2, 800, 175);
                break;
            case 403:
                SobratZa1VizitNres(LibQuest, 7, 1250, 7);
                Prise2res(LibQuest, 11, 300, 3, 500, 200);
                break;
            case 404:
                PoigratVkozino(LibQuest, 50);
                PriseKey(LibQuest, 10, 175);
                break;
            case 405:
                SzhechZa1VizitNliniy(LibQuest, 2500);
                Prise1res(LibQuest, 10, 120, 150);
                break;
            case 406:
                SobratZa1VizitNplitok(LibQuest, 10000);
                Prise1res(LibQuest, 12, 50, 175);
                break;
            case 407:
                SobratZa1VizitNres(LibQuest, 1, 1400, 1);
                Prise2res(LibQuest, 9, 125, 4, 100, 150);
                break;
            case 408:
                ProizvestiNiMresursa(LibQuest, 8, 300, 8, 16, 1500, 16);
                Prise2res(LibQuest, 10, 150, 6, 75, 200);
                break;
            case 409:
                SdelatPozhertvovanie(LibQuest, 10);
                Prise2res(LibQuest, 5, 300, 16, 1500, 150);
                break;
            case 410:
                OtkritNsunduka(LibQuest, 25);
                Prise1res(LibQuest, 13, 30, 200);
                break;
            case 411:
                SobratNplitok(LibQuest, 21000);
                Prise1res(LibQuest, 14, 20, 200);
                break;
            case 412:
                ProizvestiNresursa(LibQuest, 10, 700, 10);
                PriseShield(LibQuest, 20, 200);
                break;
            case 413:
                KupitNaRinkeNres(LibQuest, 4, 250, 4);
                Prise1res(LibQuest, 15, 10, 150);
                break;
            case 414:
                ZavershitZa1VizitNbonusov(LibQuest, 35);
                Prise2res(LibQuest, 16, 1000, 11, 350, 150);
                break;
            case 415:
                SobratNresursa(LibQuest, 14, 250, 14);
                Prise2res(LibQuest, 14, 20, 15, 10, 175);
                break;
            case 416:
                ZavershitNbonusov(LibQuest, 150);
                Prise1res(LibQuest, 16, 800, 200);
                break;
            case 417:
                SzhechNliniy(LibQuest, 6000);
                PriseSunduk(LibQuest, 7, 175);
                break;
            case 418:
                // Item 4 pairs with 53 here, and getStringItem(4) returns entry 54. The reward is
                // 1500 of id 1 with priseNumExp 200.
                SlomatInstrument(LibQuest, 4, 53);
                Prise1res(LibQuest, 1, 1500, 200);
                break;
            case 419:
                PochinitInstrument(LibQuest, 4, 53);
                Prise2res(LibQuest, 5, 500, 4, 200, 200);
                break;
            case 420:
                ProizvestiNiMresursa(LibQuest, 11, 700, 11, 9, 400, 9);
                Prise1res(LibQuest, 2, 1200, 150);
                break;
            case 421:
                SzhechZa1VizitNliniy(LibQuest, 3000);
                Prise1res(LibQuest, 3, 750, 175);
                break;
            case 422:
                SobratNresursa(LibQuest, 3, 3400, 3);
                Prise2res(LibQuest, 9, 150, 1, 1500, 175);
                break;
            case 423:
                SobratNplitok(LibQuest, 24000);
                Prise1res(LibQuest, 7, 1400, 200);
                break;
            case 424:
                SobratZa1VizitNres(LibQuest, 14, 65, 14);
                Prise1res(LibQuest, 4, 280, 175);
                break;
            case 425:
                SobratNiMresursa(LibQuest, 14, 325, 14, 6, 1750, 6);
                PriseKey(LibQuest, 7, 150);
                break;
            case 426:
                PoigratVkozino(LibQuest, 60);
                Prise2res(LibQuest, 1, 1500, 2, 1000, 200);
                break;
            case 427:
                OtkritNsunduka(LibQuest, 30);
                Prise2res(LibQuest, 5, 500, 6, 180, 200);
                break;
            case 428:
                // A sale of resource 7 stores discrID1 127 and discrNum1 4000.
                ProdatNaRinkeNres(LibQuest, 7, 4000, 7);
                Prise1res(LibQuest, 11, 400, 175);
                break;
            case 429:
                KupitNaRinkeNres(LibQuest, 6, 250, 6);
                PriseCoins(LibQuest, 1000, 175);
                break;
            case 430:
                ProizvestiNresursa(LibQuest, 13, 400, 13);
                Prise1res(LibQuest, 5, 500, 200);
                break;
            case 431:
                SobratZa1VizitNplitok(LibQuest, 12000);
                Prise1res(LibQuest, 6, 250, 200);
                break;
            case 432:
                SobratZa1VizitNres(LibQuest, 5, 650, 5);
                Prise2res(LibQuest, 10, 150, 3, 500, 200);
                break;
            case 433:
                ZavershitZa1VizitNbonusov(LibQuest, 40);
                Prise2res(LibQuest, 12, 50, 13, 50, 200);
                break;
            case 434:
                SzhechNliniy(LibQuest, 8000);
                PriseShield(LibQuest, 20, 175);
                break;
            case 435:
                SobratNresursa(LibQuest, 1, 6300, 1);
                Prise1res(LibQuest, 8, 130, 175);
                break;
            case 436:
                SobratZa1VizitNres(LibQuest, 4, 330, 4);
                Prise1res(LibQuest, 9, 160, 150);
                break;
            case 437:
                ProizvestiNresursa(LibQuest, 8, 500, 8);
                Prise2res(LibQuest, 3, 500, 16, 2000, 150);
                break;
            case 438:
                ProizvestiNresursa(LibQuest, 11, 1000, 11);
                Prise2res(LibQuest, 11, 500, 3, 750, 175);
                break;
            case 439:
                SobratNresursa(LibQuest, 2, 6000, 2);
                Prise1res(LibQuest, 12, 70, 175);
                break;
            case 440:
                ZavershitNbonusov(LibQuest, 200);
                Prise2res(LibQuest, 10, 150, 9, 150, 200);
                break;
            case 441:
                PoigratVkozino(LibQuest, 70);
                Prise1res(LibQuest, 13, 50, 150);
                break;
            case 442:
                KupitNaRinkeNres(LibQuest, 5, 500, 5);
                Prise1res(LibQuest, 10, 160, 150);
                break;
            case 443:
                ProizvestiNresursa(LibQuest, 16, 2500, 16);
                PriseShield(LibQuest, 20, 150);
                break;
            case 444:
                // Both targets are 15000, for discrID1 1 and discrID2 2. The amounts are written
                // as plain digits, because int concatenation inserts no separators.
                SobratNiMresursa(LibQuest, 1, 15000, 1, 2, 15000, 2);
                Prise1res(LibQuest, 14, 25, 200);
                break;
            case 445:
                SobratZa1VizitNplitok(LibQuest, 13500);
                Prise1res(LibQuest, 1, 2000, 175);
                break;
            case 446:
                SobratZa1VizitNres(LibQuest, 6, 250, 6);
                Prise2res(LibQuest, 5, 500, 14, 30, 175);
                break;
            case 447:
                SobratNplitok(LibQuest, 30000);
                PriseSunduk(LibQuest, 8, 175);
                break;
            case 448:
                ProizvestiNiMresursa(LibQuest, 13, 150, 13, 10, 450, 10);
                Prise2res(LibQuest, 7, 1500, 16, 2500, 200);
                break;
            case 449:
                ProizvestiNresursa(LibQuest, 9, 2000, 9);
                Prise1res(LibQuest, 4, 350, 150);
                break;
            case 450:
                OtkritNsunduka(LibQuest, 35);
                Prise1res(LibQuest, 2, 1600, 200);
                break;
            case 451:
                ZavershitNbonusov(LibQuest, 250);
                PriseKey(LibQuest, 10, 200);
                break;
            case 452:
                SobratZa1VizitNres(LibQuest, 3, 1250, 3);
                Prise1res(LibQuest, 5, 700, 175);
                break;
            case 453:
                SobratZa1VizitNplitok(LibQuest, 15000);
                Prise2res(LibQuest, 8, 100, 7, 1000, 175);
                break;
            case 454:
                PoigratVkozino(LibQuest, 80);
                Prise1res(LibQuest, 3, 1000, 200);
                break;
            case 455:
                SobratNiMresursa(LibQuest, 3, 8000, 3, 5, 7000, 5);
                Prise2res(LibQuest, 5, 500, 16, 2000, 200);
                break;
            case 456:
                ProdatNaRinkeNres(LibQuest, 8, 300, 8);
                Prise1res(LibQuest, 6, 300, 200);
                break;
            case 457:
                ProizvestiNiMresursa(LibQuest, 9, 500, 9, 10, 500, 10);
                Prise2res(LibQuest, 1, 2000, 2, 1500, 175);
                break;
            case 458:
                SzhechNliniy(LibQuest, 10000);
                PriseShield(LibQuest, 20, 175);
                break;
            case 459:
                ZavershitZa1VizitNbonusov(LibQuest, 45);
                Prise2res(LibQuest, 1, 2000, 9, 250, 175);
                break;
            case 460:
                SzhechZa1VizitNliniy(LibQuest, 3500);
                PriseCoins(LibQuest, 1000, 225);
                break;
            case 461:
                ProizvestiNresursa(LibQuest, 10, 2000, 10);
                PriseSunduk(LibQuest, 10, 225);
                break;
            case 462:
                OtkritNsunduka(LibQuest, 40);
                Prise2res(LibQuest, 3, 750, 16, 2500, 200);
                break;
            case 463:
                SlomatInstrument(LibQuest, 2, 51);
                Prise2res(LibQuest, 10, 200, 2, 1800, 225);
                break;
            case 464:
                PochinitInstrument(LibQuest, 2, 51);
                Prise2res(LibQuest, 4, 250, 6, 200, 200);
                break;
            case 465:
                SobratNresursa(LibQuest, 4, 2500, 4);
                Prise1res(LibQuest, 9, 200, 200);
                break;
            case 466:
                SdelatPozhertvovanie(LibQuest, 15);
                Prise1res(LibQuest, 11, 500, 175);
                break;
            case 467:
                KupitNaRinkeNres(LibQuest, 8, 250, 8);
                PriseKey(LibQuest, 10, 175);
                break;
            case 468:
                ProizvestiNresursa(LibQuest, 12, 800, 12);
                Prise2res(LibQuest, 7, 2000, 1, 2500, 200);
                break;
            case 469:
                SobratNplitok(LibQuest, 37500);
                Prise2res(LibQuest, 15, 20, 13, 50, 175);
                break;
            case 470:
                ZavershitZa1VizitNbonusov(LibQuest, 50);
                Prise2res(LibQuest, 8, 150, 16, 4000, 200);
                break;
            case 471:
                SobratNresursa(LibQuest, 6, 2500, 6);
                Prise2res(LibQuest, 9, 250, 1, 2500, 225);
                break;
            case 472:
                SzhechNliniy(LibQuest, 12500);
                Prise1res(LibQuest, 10, 200, 225);
                break;
            case 473:
                ProdatNaRinkeNres(LibQuest, 10, 500, 10);
                Prise1res(LibQuest, 12, 100, 200);
                break;
            case 474:
                SobratNiMresursa(LibQuest, 4, 5500, 4, 5, 7500, 5);
                PriseShield(LibQuest, 20, 200);
                break;
            case 475:
                SzhechZa1VizitNliniy(LibQuest, 4000);
                Prise2res(LibQuest, 5, 750, 16, 5000, 225);
                break;
            case 476:
                SobratZa1VizitNres(LibQuest, 7, 2350, 7);
                Prise2res(LibQuest, 9, 250, 10, 250, 200);
                break;
            case 477:
                SobratZa1VizitNplitok(LibQuest, 16500);
                PriseCoins(LibQuest, 1500, 225);
                break;
            case 478:
                SlomatInstrument(LibQuest, 1, 50);
                Prise1res(LibQuest, 15, 15, 175);
                break;
            case 479:
                PoigratVkozino(LibQuest, 90);
                Prise1res(LibQuest, 16, 1000, 175);
                break;
            case 480:
                ProizvestiNresursa(LibQuest, 13, 1000, 13);
                PriseSunduk(LibQuest, 10, 225);
                break;
            case 481:
                ProizvestiNiMresursa(LibQuest, 8, 500, 8, 16, 2500, 16);
                Prise2res(LibQuest, 10, 250, 2, 2000, 175);
                break;
            case 482:
                SobratNplitok(LibQuest, 45000);
                Prise2res(LibQuest, 11, 1000, 3, 2000, 225);
                break;
            case 483:
                ZavershitNbonusov(LibQuest, 300);
                Prise1res(LibQuest, 13, 70, 175);
                break;
            case 484:
                SzhechZa1VizitNliniy(LibQuest, 4500);
                PriseShield(LibQuest, 24, 225);
                break;
            case 485:
                // A sale of resource 14 stores discrID1 134, and the reward is PriseKey with 12.
                ProdatNaRinkeNres(LibQuest, 14, 200, 14);
                PriseKey(LibQuest, 12, 200);
                break;
            case 486:
                KupitNaRinkeNres(LibQuest, 7, 1500, 7);
                Prise2res(LibQuest, 9, 250, 4, 350, 225);
                break;
            case 487:
                ZavershitZa1VizitNbonusov(LibQuest, 60);
                Prise2res(LibQuest, 10, 250, 6, 300, 200);
                break;
            case 488:
                SlomatInstrument(LibQuest, 3, 52);
                Prise1res(LibQuest, 14, 30, 225);
                break;
            case 489:
                SobratZa1VizitNplitok(LibQuest, 16500);
                Prise1res(LibQuest, 15, 20, 225);
                break;
            case 490:
                SzhechNliniy(LibQuest, 15000);
                PriseSunduk(LibQuest, 12, 175);
                break;
            case 491:
                SobratNresursa(LibQuest, 14, 625, 14);
                PriseKey(LibQuest, 15, 175);
                break;
            case 492:
                PoigratVkozino(LibQuest, 100);
                Prise2res(LibQuest, 16, 7500, 11, 1000, 175);
                break;
            case 493:
                SdelatPozhertvovanie(LibQuest, 20);
                Prise2res(LibQuest, 14, 50, 15, 25, 225);
                break;
            case 494:
                SobratNiMresursa(LibQuest, 14, 1250, 14, 4, 6400, 4);
                Prise1res(LibQuest, 16, 1500, 175);
                break;
            case 495:
                // A sale of resource 15 stores discrID1 135. PriseCoins pays 1500 with priseNumExp
                // 225.
                ProdatNaRinkeNres(LibQuest, 15, 50, 15);
                PriseCoins(LibQuest, 1500, 225);
                break;
            case 496:
                OtkritNsunduka(LibQuest, 50);
                PriseShield(LibQuest, 36, 200);
                break;
            case 497:
                PochinitInstrument(LibQuest, 2, 51);
                Prise1res(LibQuest, 1, 2000, 175);
                break;
            case 498:
                SzhechZa1VizitNliniy(LibQuest, 5000);
                Prise1res(LibQuest, 2, 1800, 200);
                break;
            case 499:
                ZavershitNbonusov(LibQuest, 400);
                Prise2res(LibQuest, 9, 150, 16, 2500, 225);
                break;
            case 500:
                ProizvestiNiMresursa(LibQuest, 9, 1000, 9, 12, 500, 12);
                Prise2res(LibQuest, 10, 150, 3, 500, 225);
                break;
            case 501:
                SobratZa1VizitNres(LibQuest, 14, 125, 14);
                PriseSunduk(LibQuest, 15, 225);
                break;
            case 502:
                ProizvestiNresursa(LibQuest, 16, 5000, 16);
                PriseKey(LibQuest, 15, 225);
                break;
            case 503:
                SlomatInstrument(LibQuest, 4, 53);
                Prise2res(LibQuest, 4, 250, 5, 1000, 250);
                break;
            case 504:
                ZavershitZa1VizitNbonusov(LibQuest, 70);
                Prise1res(LibQuest, 8, 200, 225);
                break;
            case 505:
                SobratNplitok(LibQuest, 60000);
                Prise2res(LibQuest, 7, 3200, 6, 400, 225);
                break;
            case 506:
                // A purchase of resource 15 stores discrID1 115 with a target of 20.
                KupitNaRinkeNres(LibQuest, 15, 20, 15);
                Prise1res(LibQuest, 14, 40, 250);
                break;
            case 507:
                PochinitInstrument(LibQuest, 3, 52);
                Prise1res(LibQuest, 5, 750, 250);
                break;
            case 508:
                OtkritNsunduka(LibQuest, 70);
                Prise1res(LibQuest, 10, 250, 225);
                break;
            case 600:
                // Numbers 509 to 599 have no case and fall back to quest 1. Cases 600 to 609 all
                // pass experience 50 to their prize helper.
                SobratZa1VizitNplitok(LibQuest, 18000);
                Prise1res(LibQuest, 1, 4000, 50);
                break;
            case 601:
                ZavershitZa1VizitNbonusov(LibQuest, 80);
                Prise2res(LibQuest, 5, 1000, 6, 500, 50);
                break;
            case 602:
                SzhechZa1VizitNliniy(LibQuest, 5500);
                PriseSunduk(LibQuest, 30, 50);
                break;
            case 603:
                // SobratNplitok(LibQuest, 100000) is the largest count here. It is stored in the
                // int discrNum1 and written into the text as "100000".
                SobratNplitok(LibQuest, 100000);
                Prise2res(LibQuest, 1, 250, 2, 250, 50);
                break;
            case 604:
                ZavershitNbonusov(LibQuest, 500);
                Prise1res(LibQuest, 15, 20, 50);
                break;
            case 605:
                SzhechNliniy(LibQuest, 20000);
                PriseCoins(LibQuest, 2500, 50);
                break;
            case 606:
                PoigratVkozino(LibQuest, 50);
                Prise2res(LibQuest, 3, 1500, 11, 500, 50);
                break;
            case 607:
                OtkritNsunduka(LibQuest, 50);
                Prise1res(LibQuest, 14, 150, 50);
                break;
            case 608:
                SobratNresursa(LibQuest, 7, 12500, 7);
                PriseKey(LibQuest, 35, 50);
                break;
            case 609:
                SobratNresursa(LibQuest, 14, 1250, 14);
                Prise2res(LibQuest, 12, 150, 13, 125, 50);
                break;
        };

        // The component is returned with the fields of whichever branch ran. Its holder GameObject
        // stays alive in the scene.
        return LibQuest;
    }

    /// <summary>
    /// Maps a quest number to a Vector3 and needs no instance. Only 15 and 16 have entries; every
    /// other number returns (0, 0, 0).
    /// </summary>
    static public Vector3 GetIDQuest(int numQuest)
    {
        // Vector3.zero is the fallback for numbers without a case. The components are floats, so
        // callers reading ids back must convert 14f or 15f to integers themselves.
        Vector3 idQ = Vector3.zero;

        switch (numQuest)
        {
            case 15:
                idQ = new Vector3(14, 1, 0);
                break;
            case 16:
                idQ = new Vector3(15, 3, 0);
                break;
        }

        return idQ;
    }

    /// <summary>
    /// Returns a level for an IDquest value from a chosen material id, from the loaded scene index,
    /// or as a fixed value. No branch covers 0 or values above 21, and those return 0. Results from
    /// random branches can change between calls with the same arguments, so a caller needing a
    /// stable value must keep the first result.
    /// </summary>
    static public byte QuestionLevel(byte IDquest, byte IDMaterial1, byte IDMaterial2, int countProcess1, int discrNum1)
    {
        byte qestL = 0;
        byte color = IDMaterial1;
        // color starts as IDMaterial1 and becomes IDMaterial2 once countProcess1 reaches
        // discrNum1. For example, 3 and 5 keep IDMaterial1, while 5 and 5 or 7 and 5 select
        // IDMaterial2.
        if (countProcess1 >= discrNum1) color = IDMaterial2;

        switch (IDquest)
        {
            // 1, 5 and 9 are the IDQuest values that SobratZa1VizitNres, SobratNresursa and
            // SobratNiMresursa assign. This group's level depends only on color.
            case 1:
            case 5:
            case 9:
                // Colour table for this group: 1 gives 2; 2 through 6 give 3; 7 gives 4; 14 gives
                // 3; 16 gives 2. Any other color, such as 8 or 15, matches nothing and leaves
                // qestL at 0. For example, QuestionLevel(5, 7, 16, 100, 250) keeps color 7 and
                // returns 4, while countProcess1 250 switches to color 16 and returns 2.
                switch (color)
                {
                    case 1:
                        qestL = 2;
                        break;
                    case 2:
                        qestL = 3;
                        break;
                    case 3:
                        qestL = 3;
                        break;
                    case 4:
                        qestL = 3;
                        break;
                    case 5:
                        qestL = 3;
                        break;
                    case 6:
                        qestL = 3;
                        break;
                    case 7:
                        qestL = 4;
                        break;
                    // Colours 14 and 16 are listed separately from the 1–7 run. Colours 8 to 13
                    // and 15 fall through to 0.
                    case 14:
                        qestL = 3;
                        break;
                    case 16:
                        qestL = 2;
                        break;
                }
                break;
            // These IDquest values ignore both material arguments. Only Application.loadedLevel
            // and, for scene index 1, DATA.build_pole decide the level.
            case 2:
            case 3:
            case 4:
            case 6:
            case 7:
            case 8:
                // Application.loadedLevel is the build index of the last loaded scene. Indices 2,
                // 3 and 4 map to the same level number, and any index outside 1 to 4 leaves 0.
                switch (Application.loadedLevel)
                {
                    case 1:
                        // Random.Range with int arguments excludes the upper bound. Range(2, 5)
                        // gives 2, 3 or 4, and Range(2, 4) gives 2 or 3. A positive
                        // DATA.build_pole therefore adds 4 to the possible results.
                        if (DATA.build_pole > 0)
                            qestL = (byte)UnityEngine.Random.Range(2, 5);
                        else
                            qestL = (byte)UnityEngine.Random.Range(2, 4);
                        break;
                    case 2:
                        qestL = 2;
                        break;
                    case 3:
                        qestL = 3;
                        break;
                    case 4:
                        qestL = 4;
                        break;
                }
                break;
            // 10 and 11 are the IDQuest values of ProizvestiNresursa and ProizvestiNiMresursa. 12
            // and 13 appear only in the literal cases. All four always return 1.
            case 10:
            case 11:
            case 12:
            case 13:
                qestL = 1;
                break;
            // IDquest 14 is the value SlomatInstrument assigns. Colours 1, 2 and 4 give fixed
            // levels, colour 3 defers to the scene rules below, and any other colour returns 0.
            case 14:
                switch (color)
                {
                    case 1:
                        qestL = 2;
                        break;
                    case 2:
                        qestL = 3;
                        break;
                    case 3:
                        // This repeats the scene-index branch used for IDquest 2 to 8. Colour 3 on
                        // scene index 1 can give 2, 3 or 4, depending on DATA.build_pole.
                        switch (Application.loadedLevel)
                        {
                            case 1:
                                if (DATA.build_pole > 0)
                                    qestL = (byte)UnityEngine.Random.Range(2, 5);
                                else
                                    qestL = (byte)UnityEngine.Random.Range(2, 4);
                                break;
                            case 2:
                                qestL = 2;
                                break;
                            case 3:
                                qestL = 3;
                                break;
                            case 4:
                                qestL = 4;
                                break;
                        }
                        break;
                    case 4:
                        qestL = 4;
                        break;
                }
                break;
            // 15 and 16 are the IDQuest values of PochinitInstrument and UluchshitInstrument, the
            // same two numbers GetIDQuest handles. Scene index 1 gives 1 for any colour.
            case 15:
            case 16:
                // The byte cast keeps only the low eight bits of the scene index, so an index of
                // 257 would be handled as 1. Indices 0 to 255 are unchanged.
                switch ((byte)Application.loadedLevel)
                {
                    case 1:
                        qestL = 1;
                        break;
                    case 2:
                        // On scene index 2, colours 1 and 3 give 2 and colours 2 and 4 give 1. Any
                        // other colour leaves 0.
                        switch (color)
                        {
                            case 1:
                                qestL = 2;
                                break;
                            case 2:
                                qestL = 1;
                                break;
                            case 3:
                                qestL = 2;
                                break;
                            case 4:
                                qestL = 1;
                                break;
                        }
                        break;
                    case 3:
                        // On scene index 3, colours 2 and 3 give 3, colours 1 and 4 give 1, and
                        // other colours give 0.
                        switch (color)
                        {
                            case 1:
                                qestL = 1;
                                break;
                            case 2:
                                qestL = 3;
                                break;
                            case 3:
                                qestL = 3;
                                break;
                            case 4:
                                qestL = 1;
                                break;
                        }
                        break;
                    case 4:
                        // On scene index 4, colours 3 and 4 give 4, colours 1 and 2 give 1, and
                        // other colours give 0.
                        switch (color)
                        {
                            case 1:
                                qestL = 1;
                                break;
                            case 2:
                                qestL = 1;
                                break;
                            case 3:
                                qestL = 4;
                                break;
                            case 4:
                                qestL = 4;
                                break;
                        }
                        break;
                }
                break;
            // 17 to 21 are the values PoigratVkozino, KupitNaRinkeNres, ProdatNaRinkeNres,
            // OtkritNsunduka and SdelatPozhertvovanie assign. All of them return 1, whatever the
            // materials or scene.
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
                qestL = 1;
                break;
        }
        // qestL is still 0 if no branch matched, for example IDquest 22 or a colour absent from
        // its table. Callers must treat 0 as a real possible result.
        return qestL;
    }

    /// <summary>
    /// Writes the one-reward layout: IDPrise 1, priseID1 1, the resource id in priseID2 and its
    /// amount in priseNum1. It touches none of the task fields and neither priseID3 nor priseNum2.
    /// Prise1res(LC, 9, 50, 75) stores id 9, amount 50 and priseNumExp 75.
    /// </summary>
    void Prise1res(LibraryCore LC, byte IDres, int cost, int exp)
    {
        LC.IDPrise = 1;
        LC.priseID1 = 1;
        LC.priseID2 = IDres;
        LC.priseNum1 = cost;
        LC.priseNumExp = exp;
    }

    /// <summary>
    /// Writes the two-reward layout: priseID1 2, with (IDres1, cost1) in priseID2 and priseNum1 and
    /// (IDres2, cost2) in priseID3 and priseNum2. Prise2res(LC, 5, 250, 6, 75, 150) stores id 5
    /// with 250, id 6 with 75 and priseNumExp 150.
    /// </summary>
    void Prise2res(LibraryCore LC, byte IDres1, int cost1, byte IDres2, int cost2, int exp)
    {
        LC.IDPrise = 1;
        LC.priseID1 = 2;
        LC.priseID2 = IDres1;
        LC.priseID3 = IDres2;
        LC.priseNum1 = cost1;
        LC.priseNum2 = cost2;
        LC.priseNumExp = exp;
    }

    /// <summary>
    /// Writes IDPrise 1 with priseID1 3 and the amount in priseNum1, and leaves priseID2 and
    /// priseID3 unwritten. This is the one IDPrise 1 layout that carries no resource id.
    /// </summary>
    void PriseCoins(LibraryCore LC, int cost, int exp)
    {
        LC.IDPrise = 1;
        LC.priseID1 = 3;
        LC.priseNum1 = cost;
        LC.priseNumExp = exp;
    }

    /// <summary>
    /// Writes IDPrise 2 and the count in priseNum1. priseID1 is not set, so any value already in it
    /// stays; on a fresh component that is LibraryCore's initial value.
    /// </summary>
    void PriseKey(LibraryCore LC, int numKey, int exp)
    {
        LC.IDPrise = 2;
        LC.priseNum1 = numKey;
        LC.priseNumExp = exp;
    }

    /// <summary>
    /// Writes IDPrise 3 and the count in priseNum1. Like PriseKey, it leaves every prise id slot
    /// unwritten.
    /// </summary>
    void PriseSunduk(LibraryCore LC, int numSunduk, int exp)
    {
        LC.IDPrise = 3;
        LC.priseNum1 = numSunduk;
        LC.priseNumExp = exp;
    }

    /// <summary>
    /// Writes IDPrise 4 and puts numHour in priseNum1. Only the count and priseNumExp are stored.
    /// </summary>
    void PriseShield(LibraryCore LC, int numHour, int exp)
    {
        LC.IDPrise = 4;
        LC.priseNum1 = numHour;
        LC.priseNumExp = exp;
    }

    /// <summary>
    /// Returns the forMenuQuestTXT entry for resource ids 1 to 16. It is used by the resource task
    /// helpers for both strings, so the name in the text follows the resource id the caller passes
    /// as IDres. Any other id, including 0 and 17, returns string.Empty.
    /// </summary>
    public string getStringRes(byte IDres)
    {
        string str = string.Empty;

        // The mapping is not in index order: 4 reads entry 59 and 5 reads 58, 7 reads 62, 8 reads
        // 66, 14 reads 61 and 16 reads 74. Add new ids with an explicit case, not by offsetting
        // from the id.
        switch (IDres)
        {
            case 1:
                str = fontMainMap.forMenuQuestTXT[55];
                break;
            case 2:
                str = fontMainMap.forMenuQuestTXT[56];
                break;
            case 3:
                str = fontMainMap.forMenuQuestTXT[57];
                break;
            case 4:
                str = fontMainMap.forMenuQuestTXT[59];
                break;
            case 5:
                str = fontMainMap.forMenuQuestTXT[58];
                break;
            case 6:
                str = fontMainMap.forMenuQuestTXT[60];
                break;
            case 7:
                str = fontMainMap.forMenuQuestTXT[62];
                break;
            case 8:
                str = fontMainMap.forMenuQuestTXT[66];
                break;
            case 9:
                str = fontMainMap.forMenuQuestTXT[63];
                break;
            case 10:
                str = fontMainMap.forMenuQuestTXT[64];
                break;
            case 11:
                str = fontMainMap.forMenuQuestTXT[65];
                break;
            case 12:
                str = fontMainMap.forMenuQuestTXT[67];
                break;
            case 13:
                str = fontMainMap.forMenuQuestTXT[68];
                break;
            case 14:
                str = fontMainMap.forMenuQuestTXT[61];
                break;
            case 15:
                str = fontMainMap.forMenuQuestTXT[69];
                break;
            case 16:
                str = fontMainMap.forMenuQuestTXT[74];
                break;
        }

        // For an unknown id, str is still string.Empty, so a helper building text with it yields
        // the count followed by an empty name, for example entry 31, "500", a space and ".".
        return str;
    }

    /// <summary>
    /// Returns the entry for item ids 1 to 4: 1 reads 53, 2 reads 51, 3 reads 52 and 4 reads 54.
    /// SlomatInstrument, PochinitInstrument and UluchshitInstrument use it, and any other id gives
    /// string.Empty.
    /// </summary>
    public string getStringItem(byte IDitem)
    {
        string str = string.Empty;

        switch (IDitem)
        {
            case 1:
                str = fontMainMap.forMenuQuestTXT[53];
                break;
            case 2:
                str = fontMainMap.forMenuQuestTXT[51];
                break;
            case 3:
                str = fontMainMap.forMenuQuestTXT[52];
                break;
            case 4:
                str = fontMainMap.forMenuQuestTXT[54];
                break;
        }

        return str;
    }

    /// <summary>
    /// Writes IDQuest 1 with a single logo. The logo uses IDres, and the tracked target stores
    /// IDresDiscr with the count cost. Because the two ids are separate parameters, the pictured
    /// resource and the tracked one can differ; every call in the switch passes the same number for
    /// both.
    /// </summary>
    void SobratZa1VizitNres(LibraryCore LC, byte IDres, int cost, byte IDresDiscr)
    {
        LC.IDQuest = 1;
        LC.IDLogo = 1;
        LC.logoID1 = IDres;
        // The count is concatenated directly after entry 28 with no separator, so any space
        // between them must be part of the stored entry. The line break then puts the resource
        // name on its own line.
        LC.discrQuest = fontMainMap.forMenuQuestTXT[28] + cost + "\n" + getStringRes(IDres) + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[28] + cost + " " + getStringRes(IDres);
        LC.discrID1 = IDresDiscr;
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 2 with logoID1 and discrID1 both fixed at 17, so only the count varies. Its
    /// text uses entry 28, the same prefix as SobratZa1VizitNres, followed by entry 43.
    /// </summary>
    void SobratZa1VizitNplitok(LibraryCore LC,  int cost)
    {
        LC.IDQuest = 2;
        LC.IDLogo = 1;
        LC.logoID1 = 17;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[28] + cost + "\n" + fontMainMap.forMenuQuestTXT[43] + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[28] + cost + " " + fontMainMap.forMenuQuestTXT[43];
        LC.discrID1 = 17;
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 3 with IDLogo 3 and leaves both logo ids unwritten. discrID1 is fixed at 20,
    /// the same value ZavershitNbonusov stores, and the text pairs entry 29 with entry 44.
    /// </summary>
    void ZavershitZa1VizitNbonusov(LibraryCore LC, int cost)
    {
        LC.IDQuest = 3;
        LC.IDLogo = 3;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[29] + cost + "\n" + fontMainMap.forMenuQuestTXT[44] + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[29] + cost + " " + fontMainMap.forMenuQuestTXT[44];
        LC.discrID1 = 20;
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 4 with logoID1 and discrID1 both 18, the same pair SzhechNliniy uses. Unlike
    /// the SobratZa1Vizit helpers, discrQuest uses a space rather than a line break before entry
    /// 45.
    /// </summary>
    void SzhechZa1VizitNliniy(LibraryCore LC, int cost)
    {
        LC.IDQuest = 4;
        LC.IDLogo = 1;
        LC.logoID1 = 18;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[30] + cost + " " + fontMainMap.forMenuQuestTXT[45] + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[30] + cost + " " + fontMainMap.forMenuQuestTXT[45];
        LC.discrID1 = 18;
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 5 for one resource. Unlike SobratZa1VizitNres, both strings put a space, not
    /// a line break, between the count and the name, and the prefix is entry 31, which
    /// SobratNplitok and SobratNiMresursa also use.
    /// </summary>
    void SobratNresursa(LibraryCore LC, byte IDres, int cost, byte IDresDiscr)
    {
        LC.IDQuest = 5;
        LC.IDLogo = 1;
        LC.logoID1 = IDres;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[31] + cost + " " + getStringRes(IDres) + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[31] + cost + " " + getStringRes(IDres);
        LC.discrID1 = IDresDiscr;
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 6 with the fixed pair 17 and 17, like SobratZa1VizitNplitok, but with prefix
    /// entry 31. These two helpers differ only in IDQuest and prefix.
    /// </summary>
    void SobratNplitok(LibraryCore LC, int cost)
    {
        LC.IDQuest = 6;
        LC.IDLogo = 1;
        LC.logoID1 = 17;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[31] + cost + " " + fontMainMap.forMenuQuestTXT[43] + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[31] + cost + " " + fontMainMap.forMenuQuestTXT[43];
        LC.discrID1 = 17;
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 7 with IDLogo 3 and discrID1 20. Only IDQuest and the entry 32 prefix
    /// distinguish it from ZavershitZa1VizitNbonusov.
    /// </summary>
    void ZavershitNbonusov(LibraryCore LC, int cost)
    {
        LC.IDQuest = 7;
        LC.IDLogo = 3;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[32] + cost + " " + fontMainMap.forMenuQuestTXT[44] + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[32] + cost + " " + fontMainMap.forMenuQuestTXT[44];
        LC.discrID1 = 20;
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 8, sharing logoID1 and discrID1 18 with SzhechZa1VizitNliniy but using prefix
    /// entry 33.
    /// </summary>
    void SzhechNliniy(LibraryCore LC, int cost)
    {
        LC.IDQuest = 8;
        LC.IDLogo = 1;
        LC.logoID1 = 18;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[33] + cost + " " + fontMainMap.forMenuQuestTXT[45] + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[33] + cost + " " + fontMainMap.forMenuQuestTXT[45];
        LC.discrID1 = 18;
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 9 with IDLogo 2 and both logo ids, and fills both target pairs, (IDresDiscr1,
    /// cost1) and (IDresDiscr2, cost2). It is one of the helpers here that sets discrID2 and
    /// discrNum2; single-target helpers leave them unwritten.
    /// </summary>
    void SobratNiMresursa(LibraryCore LC, byte IDres1, int cost1, byte IDresDiscr1, byte IDres2, int cost2, byte IDresDiscr2)
    {
        LC.IDQuest = 9;
        LC.IDLogo = 2;
        LC.logoID1 = IDres1;
        LC.logoID2 = IDres2;
        // discrQPC is discrQuest with a space in place of the line break and no final period. For
        // case 248 it reads entry 31, "500", entry 55, entry 46, "375", entry 56, joined by
        // spaces.
        LC.discrQuest = fontMainMap.forMenuQuestTXT[31] + cost1 + " " + getStringRes(IDres1) + " " + fontMainMap.forMenuQuestTXT[46] + " " + cost2 + "\n" + getStringRes(IDres2) + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[31] + cost1 + " " + getStringRes(IDres1) + " " + fontMainMap.forMenuQuestTXT[46] + " " + cost2 + " " + getStringRes(IDres2);
        LC.discrID1 = IDresDiscr1;
        LC.discrNum1 = cost1;
        LC.discrID2 = IDresDiscr2;
        LC.discrNum2 = cost2;
    }

    /// <summary>
    /// Writes IDQuest 10 with one logo and one target. It has the same layout as SobratNresursa
    /// except for the entry 34 prefix and the IDQuest value.
    /// </summary>
    void ProizvestiNresursa(LibraryCore LC, byte IDres, int cost, byte IDresDiscr)
    {
        LC.IDQuest = 10;
        LC.IDLogo = 1;
        LC.logoID1 = IDres;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[34] + cost + " " + getStringRes(IDres) + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[34] + cost + " " + getStringRes(IDres);
        LC.discrID1 = IDresDiscr;
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 11 with two logos and two targets. It has the layout of SobratNiMresursa with
    /// prefix entry 34 instead of 31.
    /// </summary>
    void ProizvestiNiMresursa(LibraryCore LC, byte IDres1, int cost1, byte IDresDiscr1, byte IDres2, int cost2, byte IDresDiscr2)
    {
        LC.IDQuest = 11;
        LC.IDLogo = 2;
        LC.logoID1 = IDres1;
        LC.logoID2 = IDres2;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[34] + cost1 + " " + getStringRes(IDres1) + " " + fontMainMap.forMenuQuestTXT[46] + " " + cost2 + "\n" + getStringRes(IDres2) + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[34] + cost1 + " " + getStringRes(IDres1) + " " + fontMainMap.forMenuQuestTXT[46] + " " + cost2 + " " + getStringRes(IDres2);
        LC.discrID1 = IDresDiscr1;
        LC.discrNum1 = cost1;
        LC.discrID2 = IDresDiscr2;
        LC.discrNum2 = cost2;
    }

    /// <summary>
    /// Writes IDQuest 14 and IDLogo 7, with the item id in logoID1 and 3 in logoID2. The text is
    /// entry 35 followed directly by getStringItem's name, with no count.
    /// </summary>
    void SlomatInstrument(LibraryCore LC, byte IDitem, byte IDitemDiscr)
    {
        LC.IDQuest = 14;
        LC.IDLogo = 7;
        LC.logoID1 = IDitem;
        LC.logoID2 = 3;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[35] + getStringItem(IDitem) + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[35] + getStringItem(IDitem);
        LC.discrID1 = IDitemDiscr;
        // The target count is fixed at 1000 for every item, whatever the caller passes; only
        // discrID1 varies between items.
        LC.discrNum1 = 1000;
    }

    /// <summary>
    /// Writes IDQuest 15 with IDLogo 7, logoID2 2 and prefix entry 36. The target count is again
    /// fixed at 1000.
    /// </summary>
    void PochinitInstrument(LibraryCore LC, byte IDitem, byte IDitemDiscr)
    {
        LC.IDQuest = 15;
        LC.IDLogo = 7;
        LC.logoID1 = IDitem;
        LC.logoID2 = 2;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[36] + getStringItem(IDitem) + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[36] + getStringItem(IDitem);
        LC.discrID1 = IDitemDiscr;
        LC.discrNum1 = 1000;
    }

    /// <summary>
    /// Writes IDQuest 16 with logoID2 1. It is the only instrument helper whose target count comes
    /// from a parameter: discrNum1 is needLevel, and the text places needLevel between entries 47
    /// and 48. UluchshitInstrument(LC, 2, 5, 51) stores discrID1 51 and discrNum1 5.
    /// </summary>
    void UluchshitInstrument(LibraryCore LC, byte IDitem, int needLevel, byte IDitemDiscr)
    {
        LC.IDQuest = 16;
        LC.IDLogo = 7;
        LC.logoID1 = IDitem;
        LC.logoID2 = 1;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[37] + getStringItem(IDitem) + " " + fontMainMap.forMenuQuestTXT[47] + " " + needLevel + "\n" + fontMainMap.forMenuQuestTXT[48] + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[37] + getStringItem(IDitem) + " " + fontMainMap.forMenuQuestTXT[47] + " " + needLevel + " " + fontMainMap.forMenuQuestTXT[48];
        LC.discrID1 = IDitemDiscr;
        LC.discrNum1 = needLevel;
    }

    /// <summary>
    /// Writes IDQuest 17 with IDLogo 6 and sets no logo ids. discrID1 is fixed at 19, and numPlay
    /// becomes both the shown count and discrNum1.
    /// </summary>
    void PoigratVkozino(LibraryCore LC, int numPlay)
    {
        LC.IDQuest = 17;
        LC.IDLogo = 6;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[38] + numPlay + " " + fontMainMap.forMenuQuestTXT[49] + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[38] + numPlay + " " + fontMainMap.forMenuQuestTXT[49];
        LC.discrID1 = 19;
        LC.discrNum1 = numPlay;
    }

    /// <summary>
    /// Writes IDQuest 18 with IDLogo 2: the resource in logoID1 and 17 in logoID2. The cast to byte
    /// wraps once the sum passes 255, so only IDresDiscr up to 155 keeps a distinct value; for
    /// example, 10 stores 110.
    /// </summary>
    void KupitNaRinkeNres(LibraryCore LC, byte IDres, int cost, byte IDresDiscr)
    {
        LC.IDQuest = 18;
        LC.IDLogo = 2;
        LC.logoID1 = IDres;
        LC.logoID2 = 17;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[39] + cost + "\n" + getStringRes(IDres) + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[39] + cost + " " + getStringRes(IDres);
        // The market reports a purchase as 100 + resource id (Market.ResExchange).
        LC.discrID1 = (byte)(100 + IDresDiscr);
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 19 with the same logo layout as KupitNaRinkeNres and prefix entry 40. The
    /// stored id stays below 256 only while IDresDiscr is at most 135; resource 11 gives 131.
    /// </summary>
    void ProdatNaRinkeNres(LibraryCore LC, byte IDres, int cost, byte IDresDiscr)
    {
        LC.IDQuest = 19;
        LC.IDLogo = 2;
        LC.logoID1 = IDres;
        LC.logoID2 = 17;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[40] + cost + "\n" + getStringRes(IDres) + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[40] + cost + " " + getStringRes(IDres);
        // The market reports a sale as 120 + resource id.
        LC.discrID1 = (byte)(120 + IDresDiscr);
        LC.discrNum1 = cost;
    }

    /// <summary>
    /// Writes IDQuest 20 with IDLogo 8 and no logo ids. discrID1 is the fixed 99 and discrNum1 is
    /// the count. The order of these two assignments has no effect.
    /// </summary>
    void OtkritNsunduka(LibraryCore LC, int cost)
    {
        LC.IDQuest = 20;
        LC.IDLogo = 8;
        LC.discrQuest = fontMainMap.forMenuQuestTXT[41] + cost + " " + fontMainMap.forMenuQuestTXT[50] + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[41] + cost + " " + fontMainMap.forMenuQuestTXT[50];
        LC.discrNum1 = cost;
        LC.discrID1 = 99;
    }

    /// <summary>
    /// Writes IDQuest 21 with IDLogo 9. discrID1 is fixed at 100, the same number KupitNaRinkeNres
    /// would produce for IDresDiscr 0, a value no call in the switch passes.
    /// </summary>
    void SdelatPozhertvovanie(LibraryCore LC, int cost)
    {
        LC.IDQuest = 21;
        LC.IDLogo = 9;
        // The count is placed after a line break and directly before entry 49, with no space,
        // while PoigratVkozino puts a space before the same entry. discrQPC omits the count
        // entirely.
        LC.discrQuest = fontMainMap.forMenuQuestTXT[42] + "\n" + cost + fontMainMap.forMenuQuestTXT[49] + ".";
        LC.discrQPC = fontMainMap.forMenuQuestTXT[42];
        LC.discrNum1 = cost;
        LC.discrID1 = 100;
    }
}
