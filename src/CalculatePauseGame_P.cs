/*
 * Keeps the static calculateTime true until, in a single frame, none of the six cells is
 * recalculating or waiting on a delay; Awake sets it to true again.
 */
using UnityEngine;

public class CalculatePauseGame_P : MonoBehaviour
{
    public static bool calculateTime = true;

    public CellSystem_P[] cellSystem = new CellSystem_P[6];

    void Awake()
    {
        calculateTime = true;
    }
    void Update()
    {
        if (calculateTime)
        {
            byte tempInt = 0;

            for (int i = 0; i < 6; i++)
            {
                if(!cellSystem[i].recalculateCell && !cellSystem[i].recalculateDelay)
                {
                    tempInt++;
                }
            }
            if(tempInt == 6)
            {
                calculateTime = false;
            }
        }
    }
}
