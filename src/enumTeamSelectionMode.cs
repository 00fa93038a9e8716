/*
 * Serializable team selection modes; MMultiplayer defaults to hostclientauto, value 2.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum enumTeamSelectionMode
    {
        auto,
        hostauto,
        hostclientauto,
        clientauto
    }
}
