/*
 * Plain data record of per-player counters (round, points, piece counts, purchases and changes)
 * and three chance values, all starting at zero, with no behaviour of its own.
 */
using UnityEngine;

public class PlayerStats {
    public int round = 0;
    public int playerPoints = 0;
    public int playerTotalPoints = 0;
    public int eggs = 0;
    public int babies = 0;
    public int youngs = 0;
    public int purchasedBabies = 0;
    public int changedBabies = 0;
    public int changedYoungs = 0;
    public int idealBabies = 0;
    public int idealYoungs = 0;

    public double chanceBuyBaby = 0.0d;
    public double chanceChangeBaby = 0.0d;
    public double chanceChangeYoung = 0.0d;
}
