/*
 * Defines the vehicle key map: its file name, its module type, and default bindings for three
 * control groups, air, water and complex. FillDefaults gives each input a default KeyCode, a
 * localised name and tip, and its group's category string, passing them to SetIfNull with
 * overrideExistingKey unchanged. All text comes from one localisation file opened in the static
 * constructor. GetMovemementDirection reports no movement direction.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    public class VehicleKeyMap : KeyMap<KeyInputsForVehicles>
    {
        /// <summary>
        /// Static and public, so every instance shares one loc file. FillDefaults reads it on each
        /// call.
        /// </summary>
        public static ILocFile _locFile;

        /// <summary>
        /// Runs once before the type is first used, so _locFile is set before FillDefaults asks it
        /// for text.
        /// </summary>
        static VehicleKeyMap()
        {
            _locFile = Loc.GetFile("PlayerProfiles_KeyMapping_VehicleKeyMap");
        }

        /// <summary>
        /// File name and extension this map passes to its KeyMap base.
        /// </summary>
        protected override string FilenameAndExtension => "profile.keymappingvehicles";

        /// <summary>
        /// Places this map under the Options module type.
        /// </summary>
        public override ModuleType ModuleType => ModuleType.Options;

        protected override void FillDefaults(bool overrideExistingKey, bool overrideExistingDefault = false)
        {
            // Looked up once and passed to all seventeen air entries: six rotations, six throttles
            // and five custom inputs.
            var catAir = _locFile.Get("CategoryName_Air", "Air controller", true);

            SetIfNull(KeyInputsForVehicles.AirYawRight, KeyCode.I, _locFile.Get("Name_AirYawRight", "Yaw right", true),
                _locFile.Get("Tip_AirYawRight",
                    "rotate the craft clockwise about the vertical body axis.", true), catAir,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.AirYawLeft, KeyCode.Y,
                _locFile.Get("Name_AirYawLeft", "Yaw left", true),
                _locFile.Get("Tip_AirYawLeft",
                    "rotate the craft counterclockwise about the vertical body axis.", true), catAir,
                overrideExistingKey);
            // Pitch uses J for up and U for down in the air group.
            SetIfNull(KeyInputsForVehicles.AirPitchUp, KeyCode.J,
                _locFile.Get("Name_AirPitchUp", "Pitch up", true),
                _locFile.Get("Tip_AirPitchUp",
                    "rotate the craft clockwise about the axis perpenticular to the longitudinal plane of symmetry.", true), catAir,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.AirPitchDown, KeyCode.U,
                _locFile.Get("Name_AirPitchDown", "Pitch down", true),
                _locFile.Get("Tip_AirPitchDown",
                    "rotate the craft counterclockwise about the axis perpenticular to the longitudinal plane of symmetry.", true), catAir,
                overrideExistingKey);
            // Roll uses K for right and H for left, so all six air rotation keys are I, Y, J, U, K
            // and H.
            SetIfNull(KeyInputsForVehicles.AirRollRight, KeyCode.K,
                _locFile.Get("Name_AirRollRight", "Roll right", true),
                _locFile.Get("Tip_AirRollRight",
                    "rotate the craft clockwise about the longitudinal axis.", true), catAir,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.AirRollLeft, KeyCode.H,
                _locFile.Get("Name_AirRollLeft", "Roll left", true),
                _locFile.Get("Tip_AirRollLeft",
                    "rotate the craft counterclockwise about the longitudinal axis.", true), catAir,
                overrideExistingKey);

            // Every drive has one key to raise its throttle and one to lower it. Primary uses T
            // and G.
            SetIfNull(KeyInputsForVehicles.AirPrimaryUp, KeyCode.T,
                _locFile.Get("Name_AirPrimaryUp", "Increase throttle", true),
                _locFile.Get("Tip_AirPrimaryUp",
                    "increase the throttle for the primary forward drive.", true), catAir,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.AirPrimaryDown, KeyCode.G,
                _locFile.Get("Name_AirPrimaryDown", "Decrease throttle", true),
                _locFile.Get("Tip_AirPrimaryDown",
                    "decrease the throttle for the primary forward drive.", true), catAir,
                overrideExistingKey);

            // Secondary drive uses O to raise and L to lower.
            SetIfNull(KeyInputsForVehicles.AirSecondaryUp, KeyCode.O,
                _locFile.Get("Name_AirSecondaryUp", "Increase secondary drive", true),
                _locFile.Get("Tip_AirSecondaryUp",
                    "increase the throttle for the secondary drive.", true), catAir,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.AirSecondaryDown, KeyCode.L,
                _locFile.Get("Name_AirSecondaryDown", "Decrease secondary drive", true),
                _locFile.Get("Tip_AirSecondaryDown", "decrease the throttle for the secondary drive.", true), catAir,
                overrideExistingKey);

            // Tertiary drive uses R and F. These two letters are the only air defaults the complex
            // group does not reuse.
            SetIfNull(KeyInputsForVehicles.AirTertiaryUp, KeyCode.R, _locFile.Get("Name_AirTertiaryUp", "Increase tertiary drive", true),
                _locFile.Get("Tip_AirTertiaryUp",
                    "increase the throttle for the tertiary drive.", true), catAir,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.AirTertiaryDown, KeyCode.F,
                _locFile.Get("Name_AirTertiaryDown", "Decrease tertiary drive", true), 
                _locFile.Get("Tip_AirTertiaryDown", "decrease the throttle for the tertiary drive.", true), catAir,
                overrideExistingKey);

            // Five custom inputs take the number row keys 5 to 9. All five share the same fallback
            // tip text under separate lookup keys.
            SetIfNull(KeyInputsForVehicles.AirA, KeyCode.Alpha5, 
                _locFile.Get("Name_AirA", "Custom A", true), 
                _locFile.Get("Tip_AirA", "be an additional customizable input.", true), catAir,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.AirB, KeyCode.Alpha6, 
                _locFile.Get("Name_AirB", "Custom B", true), 
                _locFile.Get("Tip_AirB", "be an additional customizable input.", true), catAir,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.AirC, KeyCode.Alpha7, 
                _locFile.Get("Name_AirC", "Custom C", true),
                _locFile.Get("Tip_AirC","be an additional customizable input.", true), catAir,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.AirD, KeyCode.Alpha8, 
                _locFile.Get("Name_AirD", "Custom D", true), 
                _locFile.Get("Tip_AirD", "be an additional customizable input.", true), catAir,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.AirE, KeyCode.Alpha9, 
                _locFile.Get("Name_AirE", "Custom E", true), 
                _locFile.Get("Tip_AirE", "be an additional customizable input.", true), catAir,
                overrideExistingKey);

            // The water group has the same seventeen-entry layout as air under its own category
            // string.
            var catWater = _locFile.Get("CategoryName_Water", "Water controller", true);

            // Water uses the air group's rotation letters in a different arrangement. Yaw moves to
            // K and H, which are air roll keys, so K means roll right in air but yaw right here.
            SetIfNull(KeyInputsForVehicles.WaterYawRight, KeyCode.K, 
                _locFile.Get("Name_WaterYawRight", "Yaw right", true), 
                _locFile.Get("Tip_WaterYawRight", "turn right with a ship about the vertical axis.",
                    true),
                catWater, overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.WaterYawLeft, KeyCode.H, 
                _locFile.Get("Name_WaterYawLeft", "Yaw left", true), 
                _locFile.Get("Tip_WaterYawLeft", "turn left with a ship about the vertical axis.", true),
                catWater, overrideExistingKey);
            // Pitch up defaults to L, which is the air group's secondary-down key.
            SetIfNull(KeyInputsForVehicles.WaterPitchUp, KeyCode.L, 
                _locFile.Get("Name_WaterPitchUp", "Pitch up", true),
                _locFile.Get("Tip_WaterPitchUp", "lift the bow of a ship upwards.", true), catWater,
                overrideExistingKey);
            // Pitch down defaults to O, pairing with L for pitch up.
            SetIfNull(KeyInputsForVehicles.WaterPitchDown, KeyCode.O,
                _locFile.Get("Name_BowOf_1", "Pitch down", true), 
               _locFile.Get("BowOf_1", "sink the bow of a ship downwards.", true), catWater,
                overrideExistingKey); 
            SetIfNull(KeyInputsForVehicles.WaterRollRight, KeyCode.I,
                _locFile.Get("Name_WaterRollRight", "Roll right", true),
                _locFile.Get("Tip_WaterRollRight", "tilt right with a ship about the longitudinal axis.",
                    true),
                catWater,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.WaterRollLeft, KeyCode.Y, 
                _locFile.Get("Name_WaterRollLeft", "Roll left", true), 
                _locFile.Get("Tip_WaterRollLeft", "tilt left with a ship about the longitudinal axis.",
                    true), 
                catWater, overrideExistingKey);

            // Water primary throttle uses U to raise and J to lower, which the air group uses for
            // pitch.
            SetIfNull(KeyInputsForVehicles.WaterPrimaryUp, KeyCode.U, 
                _locFile.Get("Name_WaterPrimaryUp", "Increase throttle", true), 
                _locFile.Get("Tip_WaterPrimaryUp", "increase the throttle for the primary forward drive.",
                    true),
                catWater, overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.WaterPrimaryDown, KeyCode.J, 
                _locFile.Get("Name_WaterPrimaryDown", "Decrease throttle", true), 
                _locFile.Get("Tip_WaterPrimaryDown",
                    "decrease the throttle for the primary forward drive.", true), catWater,
                overrideExistingKey);

            // Secondary drive takes T and G, the air group's primary throttle keys.
            SetIfNull(KeyInputsForVehicles.WaterSecondaryUp, KeyCode.T,
                _locFile.Get("Name_WaterSecondaryUp", "Increase secondary drive", true), 
                _locFile.Get("Tip_WaterSecondaryUp",
                    "increase the throttle for the secondary drive.", true), catWater,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.WaterSecondaryDown, KeyCode.G, 
                _locFile.Get("Name_WaterSecondaryDown", "Decrease secondary drive", true), 
                _locFile.Get("Tip_WaterSecondaryDown",
                    "decrease the throttle for the secondary drive.", true), catWater,
                overrideExistingKey);
            
            // Tertiary drive keeps R and F, the one pair set the same in both groups.
            SetIfNull(KeyInputsForVehicles.WaterTertiaryUp, KeyCode.R, 
                _locFile.Get("Name_WaterTertiaryUp", "Increase tertiary drive", true), 
                _locFile.Get("Tip_WaterTertiaryUp",
                    "increase the throttle for the tertiary drive.",
                    true), catWater, overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.WaterTertiaryDown, KeyCode.F, 
                _locFile.Get("Name_WaterTertiaryDown", "Decrease tertiary drive", true), 
                _locFile.Get("Tip_WaterTertiaryDown",
                    "decrease the throttle for the tertiary drive.", true), catWater,
                overrideExistingKey);


            // The water custom inputs reuse the air defaults Alpha5 to Alpha9, one for one.
            SetIfNull(KeyInputsForVehicles.WaterA, 
                KeyCode.Alpha5, _locFile.Get("Name_WaterA", "Custom A", true), 
                _locFile.Get("Tip_WaterA", "be an additional customizable input.", true), catWater,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.WaterB,
                KeyCode.Alpha6, _locFile.Get("Name_WaterB", "Custom B", true), 
                _locFile.Get("Tip_WaterB", "be an additional customizable input.", true), catWater,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.WaterC,
                KeyCode.Alpha7, _locFile.Get("Name_WaterC", "custom C", true), 
                _locFile.Get("Tip_WaterC", "be an additional customizable input.", true), catWater,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.WaterD,
                KeyCode.Alpha8, _locFile.Get("Name_WaterD", "Custom D", true), 
                _locFile.Get("Tip_WaterD", "be an additional customizable input.", true), catWater,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.WaterE,
                KeyCode.Alpha9, _locFile.Get("Name_WaterE", "Custom E", true), 
                _locFile.Get("Tip_WaterE", "be an additional customizable input.", true), catWater,
                overrideExistingKey);
            

            // Category string for the fourteen complex entries.
            var catComplex = _locFile.Get("CategoryName_Complex", "Complex controller", true);

            // Each complex input defaults to the key in its name. The group covers ten letters, G,
            // H, I, J, K, L, O, T, U and Y, plus the four arrow keys.
            SetIfNull(KeyInputsForVehicles.ComplexDownArrow, KeyCode.DownArrow,
                _locFile.Get("Name_ComplexDownArrow", "Complex down arrow", true),
                _locFile.Get("Tip_ComplexDownArrow", "be a customizable input for the down arrow key for the complex controller.",
                    true), catComplex,
                overrideExistingKey);
            // The letter defaults match keys already used by the air and water groups, so several
            // inputs across groups start on one key.
            SetIfNull(KeyInputsForVehicles.ComplexG, KeyCode.G, 
                _locFile.Get("Name_ComplexG", "Complex G", true), 
                _locFile.Get("Tip_ComplexG", "be a customizable input for the G key for the complex controller.", true), catComplex,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.ComplexH, KeyCode.H, 
                _locFile.Get("Name_ComplexH", "Complex H", true), 
                _locFile.Get("Tip_ComplexH", "be a customizable input for the H key for the complex controller.", true), catComplex,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.ComplexI, KeyCode.I,
                _locFile.Get("Name_ComplexI", "complex I", true),
                _locFile.Get("Tip_ComplexI", "be a customizable input for the I key for the complex controller.", true), catComplex,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.ComplexJ, KeyCode.J, 
                _locFile.Get("Name_ComplexJ", "Complex J", true), 
                _locFile.Get("Tip_ComplexJ", "be a customizable input for the J key for the complex controller.", true), catComplex,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.ComplexK, KeyCode.K, 
                _locFile.Get("Name_ComplexK", "Complex K", true), 
                _locFile.Get("Tip_ComplexK", "be a customizable input for the K key for the complex controller.", true), catComplex,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.ComplexL, KeyCode.L,
                _locFile.Get("Name_ComplexL", "Complex L", true), 
                _locFile.Get("Tip_ComplexL", "be a customizable input for the L key for the complex controller.", true), catComplex,
                overrideExistingKey);
            // Arrow keys appear as glyphs, not enum names, because UnityKeyDescriptions.Convert
            // maps all four to symbols.
            SetIfNull(KeyInputsForVehicles.ComplexLeftArrow, KeyCode.LeftArrow,
                _locFile.Get("Name_ComplexLeftArrow", "Complex left arrow", true), 
                _locFile.Get("Tip_ComplexLeftArrow", "be a customizable input for the left arrow key for the complex controller.",
                    true), catComplex,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.ComplexO, KeyCode.O, 
                _locFile.Get("Name_ComplexO", "Complex O", true), 
                _locFile.Get("Tip_ComplexO", "be a customizable input for the O key for the complex controller.", true), catComplex,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.ComplexRightArrow, KeyCode.RightArrow, 
                _locFile.Get("Name_ComplexRightArrow", "Complex right arrow", true), 
                _locFile.Get("Tip_ComplexRightArrow","be a customizable input for the right arrow key for the complex controller.",
                    true), catComplex,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.ComplexT, KeyCode.T, 
                _locFile.Get("Name_ComplexT", "Complex T", true), 
                _locFile.Get("Tip_ComplexT", "be a customizable input for the T key for the complex controller.", true), catComplex,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.ComplexU, KeyCode.U, 
                _locFile.Get("Name_ComplexU", "Complex U", true), 
                _locFile.Get("Tip_ComplexU", "be a customizable input for the U key for the complex controller.", true), catComplex,
                overrideExistingKey);
            // The up and down arrows complete the four arrow inputs. Their names and tips differ
            // only by direction.
            SetIfNull(KeyInputsForVehicles.ComplexUpArrow, KeyCode.UpArrow, 
                _locFile.Get("Name_ComplexUpArrow", "Complex up arrow", true), 
                _locFile.Get("Tip_ComplexUpArrow", "be a customizable input for the up arrow key for the complex controller.",
                    true), catComplex,
                overrideExistingKey);
            SetIfNull(KeyInputsForVehicles.ComplexY, KeyCode.Y, 
                _locFile.Get("Name_ComplexY", "Complex Y", true), 
                _locFile.Get("Tip_ComplexY", "be a customizable input for the Y key for the complex controller.", true), catComplex,
                overrideExistingKey);
        }


        /// <summary>
        /// Returns Vector3.zero in every case, so this map gives callers no movement direction.
        /// </summary>
        public override Vector3 GetMovemementDirection()
        {
            return Vector3.zero;
        }
    }
}
