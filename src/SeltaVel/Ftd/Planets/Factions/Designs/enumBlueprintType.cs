/*
 * Serializable blueprint categories. NumberOfEnums is 15, counting None through Tanks, and
 * AllVehicles (16) sits after it, so loops bounded by NumberOfEnums skip AllVehicles.
 */
using System;

namespace SeltaVel.Ftd.Planets.Factions.Designs
{
    [Serializable]
    public enum enumBlueprintType
    {
        None,
        Plane,
        Ship,
        Submarine,
        Spacecraft,
        Ballooncraft,
        Monster,
        Fleet,
        Installation,
        Thrustercraft,
        Helicopters,
        DroneOrTarget,
        Building,
        Experiment,
        Tanks,
        NumberOfEnums,
        AllVehicles
    }
}
