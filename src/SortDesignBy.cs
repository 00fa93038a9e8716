/*
 * Serializable sort keys for design lists, from Alphabetical (0) to AdventureStart (8).
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum SortDesignBy
    {
        Alphabetical,
        Volume,
        Cost,
        Firepower,
        VsAir,
        VsSea,
        DifficultyMetric,
        Speed,
        AdventureStart
    }
}
