/*
 * Serializable four-step scale ordered DayOne, Simple, Complex, EndGame, with values zero to
 * three.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum Complexity
    {
        DayOne,
        Simple,
        Complex,
        EndGame
    }
}
