/*
 * Flags enum with power-of-two members so difficulties combine bitwise; for example, Easy | Hard
 * is 5.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Flags]
    [Serializable]
    public enum EnemySpawnDifficulty
    {
        None = 0,
        Easy = 1,
        Medium = 2,
        Hard = 4,
        Godly = 8
    }
}
