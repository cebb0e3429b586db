/*
 * Picks a random tier from 1 to 9 for one of three slot kinds (0, 1 or 2), using fixed integer
 * weight tables. Both methods draw one integer from 1 to 99999 with Unity's Random.Range, whose
 * integer upper bound is exclusive. They then walk ascending thresholds, so each band of draws
 * maps to one tier, and a band's width over 99999 is that tier's chance. The methods share no
 * state and may be called in any order; an unrecognised slot kind returns -1.
 */
using UnityEngine;

/// <summary>
/// Pairs an Item_Type with a count held in Num, with no logic of its own.
/// </summary>
public class ItemInfo
{
    public Item_Type type;
    public int Num;
}
public class SlotUtils
{
    /**personal 0,company 1,special 2,each probility choice*/
    public static int GetWhich( int whichSlot)
    {
        // The exclusive max keeps randNext within 1..99999, and the last band of each table ends
        // at the top draw, so every draw for a known slot kind lands in some tier.
        int randNext = Random.Range(1, 100000);
        int which = -1;
        switch (whichSlot)
        {

            // Draw counts per tier: 9 gets 1, 8 gets 99, 7 gets 399, 6 gets 4000, 5 gets 8000, 4
            // gets 15000, 3 gets 35000, 2 gets 22000 and 1 gets 15500. For example, a draw of
            // 30000 falls in 27500..62499 and gives 3.
            case 0://personal
                if (randNext <= 1)
                {
                    which = 9;
                }
                else if (randNext > 1 && randNext < 101)
                {
                    which = 8;
                }
                else if (randNext >= 101 && randNext < 500)
                {
                    which = 7;
                }
                else if (randNext >= 500 && randNext < 4500)
                {
                    which = 6;
                }
                else if (randNext >= 4500 && randNext < 12500)
                {
                    which = 5;
                }
                else if (randNext >= 12500 && randNext < 27500)
                {
                    which = 4;
                }
                else if (randNext >= 27500 && randNext < 62500)
                {
                    which = 3;
                }
                else if (randNext >= 62500 && randNext < 84500)
                {
                    which = 2;
                }
                else if (randNext >= 84500 && randNext < 100000)
                {
                    which = 1;
                }
                break;

            // Here 9 gets 20 draws, 8 gets 49, 7 gets 430, 6 gets 6000, 5 gets 19000, 4 gets
            // 29000, 3 only 500, 2 gets 15000 and 1 gets 30000, so tier 3 is far rarer than its
            // neighbours.
            case 1: // company
                if (randNext <= 20)
                {
                    which = 9;
                }
                else if (randNext > 20 && randNext < 70)
                {
                    which = 8;
                }
                else if (randNext >= 70 && randNext < 500)
                {
                    which = 7;
                }
                else if (randNext >= 500 && randNext < 6500)
                {
                    which = 6;
                }
                else if (randNext >= 6500 && randNext < 25500)
                {
                    which = 5;
                }
                else if (randNext >= 25500 && randNext < 54500)
                {
                    which = 4;
                }
                else if (randNext >= 54500 && randNext < 55000)
                {
                    which = 3;
                }
                else if (randNext >= 55000 && randNext < 70000)
                {
                    which = 2;
                }
                else if (randNext >= 70000 && randNext < 100000)
                {
                    which = 1;
                }
                break;

            // Here 9 gets 3 draws, 8 gets 59, 7 gets 537, 6 gets 1500, 5 gets 7000, 4 gets 19000,
            // 3 and 2 get 28000 each, and 1 gets 15900.
            case 2://special
                if (randNext <= 3)
                {
                    which = 9;
                }
                else if (randNext > 3 && randNext < 63)
                {
                    which = 8;
                }
                else if (randNext >= 63 && randNext < 600)
                {
                    which = 7;
                }
                else if (randNext >= 600 && randNext < 2100)
                {
                    which = 6;
                }
                else if (randNext >= 2100 && randNext < 9100)
                {
                    which = 5;
                }
                else if (randNext >= 9100 && randNext < 28100)
                {
                    which = 4;
                }
                else if (randNext >= 28100 && randNext < 56100)
                {
                    which = 3;
                }
                else if (randNext >= 56100 && randNext < 84100)
                {
                    which = 2;
                }
                else if (randNext >= 84100 && randNext < 100000)
                {
                    which = 1;
                }
                break;
        }

        // Stays -1 only when whichSlot is not 0, 1 or 2, so callers must handle that value.
        return which;
    }

    /// <summary>
    /// Uses the same draw as GetWhich, but each slot kind can yield only three middle tiers, so
    /// tiers 1, 2 and 7 to 9 never come up here.
    /// </summary>
    public static int GetWhichFirstTwoTimes(int whichSlot)
    {
        int randNext = Random.Range(1, 100000);
        int which = -1;
        switch (whichSlot)
        {

            // Draws 1..30000 give 4 (30000 draws), 30001..59999 give 5 (29999) and 60000..99999
            // give 6 (40000), about 30/30/40 percent.
            case 0: //personal
                if (randNext <= 30000)
                {
                    which = 4;
                }
                else if (randNext > 30000 && randNext < 60000)
                {
                    which = 5;
                }
                else if (randNext >= 60000 && randNext < 100000)
                {
                    which = 6;
                }
                break;

            // Here tier 3 takes the place of 4: 30000 draws give 3, 49999 give 5 and 20000 give 6,
            // roughly 30/50/20 percent.
            case 1: // company
                if (randNext <= 30000)
                {
                    which = 3;
                }
                else if (randNext > 30000 && randNext < 80000)
                {
                    which = 5;
                }
                else if (randNext >= 80000 && randNext < 100000)
                {
                    which = 6;
                }
                break;

            // Same bands and tiers as case 0.
            case 2://special
                if (randNext <= 30000)
                {
                    which = 4;
                }
                else if (randNext > 30000 && randNext < 60000)
                {
                    which = 5;
                }
                else if (randNext >= 60000 && randNext < 100000)
                {
                    which = 6;
                }
                break;
        }

        return which;
    }

}
