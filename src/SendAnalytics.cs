/*
 * Sends Unity Analytics custom events from static methods, so callers need no instance. Each call
 * builds a one-entry dictionary and sends it under a fixed event name, with no state kept between
 * calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;//Код аналитик

public class SendAnalytics : MonoBehaviour
{

    public static void StartTutorial()
    {
        System.String analiticName = "StartTutorial";

        Dictionary<string, object> parameters = new Dictionary<string, object>
        {
            {"tutorialStart",1}

        };
        Analytics.CustomEvent(analiticName, parameters);
    }

    public static void EndTutorial()
    {
        System.String analiticName = "EndTutorial";

        Dictionary<string, object> parameters = new Dictionary<string, object>
        {
            {"tutorialEnd",1}

        };
        Analytics.CustomEvent(analiticName, parameters);
    }


    public static void DifficultyLevel(int sumBuild)
    {
        // Concatenating with an empty string turns the count into text, so 12 is sent as "12"
        // rather than as a number.
        string dif = sumBuild + string.Empty;

        System.String analiticName = "DifficultyLevel";

        Dictionary<string, object> parameters = new Dictionary<string, object>
            {
               {"difficulty",dif}

            };
        Analytics.CustomEvent(analiticName, parameters);
    }

    public static void PlayGame()
    {


        // This method records its event under the name PuzzleType, with puzzle always set to 1.
        System.String analiticName = "PuzzleType";

        

        Dictionary<string, object> parameters = new Dictionary<string, object>
            {
               {"puzzle",1}

            };
        Analytics.CustomEvent(analiticName, parameters);
    }






}
