/*
 * Holds a set of boolean display flags, saved as "profile.vehicleinfo" in the Options module
 * group. Each public property forwards directly to the matching property of InternalData. Reads
 * and writes do no validation, conversion or side effect, so the stored values are exactly what
 * callers assign. The initialisers in InternalData are the values a new instance starts with, and
 * they serve as the defaults for every flag.
 */
namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// Unlike other Options modules here, this one does not override ModuleTypeSpecific.
    /// </summary>
    public class MVehicleInfo : ProfileModule<MVehicleInfo.InternalData>
    {
        public override ModuleType ModuleType => ModuleType.Options;
        protected override string FilenameAndExtension => "profile.vehicleinfo";

        public bool Resource
        {
            get => Internal.Resource;
            set => Internal.Resource = value;
        }

        public bool Ammo
        {
            get => Internal.Ammo;
            set => Internal.Ammo = value;
        }

        public bool Fuel
        {
            get => Internal.Fuel;
            set => Internal.Fuel = value;
        }

        public bool Power
        {
            get => Internal.Power;
            set => Internal.Power = value;
        }

        public bool VehicleHealth
        {
            get => Internal.VehicleHealth;
            set => Internal.VehicleHealth = value;
        }

        public bool Speed
        {
            get => Internal.Speed;
            set => Internal.Speed = value;
        }

        public bool VerticalSpeed
        {
            get => Internal.VerticalSpeed;
            set => Internal.VerticalSpeed = value;
        }

        public bool Drag
        {
            get => Internal.Drag;
            set => Internal.Drag = value;
        }

        public bool MainPropDrive
        {
            get => Internal.MainPropDrive;
            set => Internal.MainPropDrive = value;
        }

        public bool SecondPropDrive
        {
            get => Internal.SecondPropDrive;
            set => Internal.SecondPropDrive = value;
        }

        public bool ThirdPropDrive
        {
            get => Internal.ThirdPropDrive;
            set => Internal.ThirdPropDrive = value;
        }

        public bool PrimaryDrive
        {
            get => Internal.PrimaryDrive;
            set => Internal.PrimaryDrive = value;
        }
        
        public bool SecondaryDrive
        {
            get => Internal.SecondaryDrive;
            set => Internal.SecondaryDrive = value;
        }

        public bool TertiaryDrive
        {
            get => Internal.TertiaryDrive;
            set => Internal.TertiaryDrive = value;
        }

        public bool Altimeter
        {
            get => Internal.Altimeter;
            set => Internal.Altimeter = value;
        }

        public bool Heading
        {
            get => Internal.Heading;
            set => Internal.Heading = value;
        }

        public bool RollPitchYaw
        {
            get => Internal.RollPitchYaw;
            set => Internal.RollPitchYaw = value;
        }

        /// <summary>
        /// Seven flags start on (Resource, Ammo, Fuel, Power, Speed, MainPropDrive and Altimeter)
        /// and the other ten start off.
        /// </summary>
        public class InternalData
        {
            public bool Resource { get; set; } = true;

            public bool Ammo { get; set; } = true;

            public bool Fuel { get; set; } = true;

            public bool Power { get; set; } = true;

            public bool VehicleHealth { get; set; } = false;

            public bool Speed { get; set; } = true;

            public bool VerticalSpeed { get; set; } = false;

            public bool Drag { get; set; } = false;

            /// <summary>
            /// Of the propulsion-related flags, only MainPropDrive starts on; the second and third
            /// prop drives and the primary, secondary and tertiary drives all start off.
            /// </summary>
            public bool MainPropDrive { get; set; } = true;

            public bool SecondPropDrive { get; set; } = false;

            public bool ThirdPropDrive { get; set; } = false;

            public bool PrimaryDrive { get; set; } =  false;

            public bool SecondaryDrive { get; set; } = false;

            public bool TertiaryDrive { get; set; } = false;

            /// <summary>
            /// Altimeter starts on, while Heading and RollPitchYaw start off.
            /// </summary>
            public bool Altimeter { get; set; } = true;

            public bool Heading { get; set; } = false;

            public bool RollPitchYaw { get; set; } = false;
        }
    }
}
