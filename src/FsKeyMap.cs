/*
 * Supplies the default keyboard bindings for one key-map profile and turns the movement bindings
 * into a direction vector; the map is stored in profile.keymappingFs as an Options module.
 * FillDefaults goes through the inputs it knows one by one. It hands SetIfNull either a single
 * KeyCode or, for LogUi, a KeyDef with a Shift modifier. GetMovemementDirection reads three input
 * pairs through GetAxis and packs them into one vector, so the player's saved bindings drive
 * movement, not only these defaults.
 */
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// This class defines almost all of the keys abilities within the game.
    /// </summary>
    public class FsKeyMap : KeyMap<KeyInputs>
    {
        protected override string FilenameAndExtension => "profile.keymappingFs";

        public override ModuleType ModuleType => ModuleType.Options;

        /// <summary>
        /// Each binding is one SetIfNull call, so adding an input means adding one line here. The
        /// same overrideExistingKey value is forwarded to every call, so one pass treats all
        /// bindings alike.
        /// </summary>
        protected override void FillDefaults(bool overrideExistingKey, bool overrideExistingDefault = false)
        {
            SetIfNull(KeyInputs.Open_General, KeyCode.V, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Open_Build, KeyCode.B, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Open_Strategic, KeyCode.N, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Open_Map, KeyCode.M, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Open_Citizens, KeyCode.Comma, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Open_Empire, KeyCode.Period, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Open_FireControl, KeyCode.Slash, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.ProfilingUi, KeyCode.F6, overrideExistingKey: overrideExistingKey);
            // Only this binding carries a modifier: it passes a KeyDef built from F1 plus Shift
            // rather than a bare KeyCode.
            SetIfNull(KeyInputs.LogUi, new KeyDef(KeyCode.F1, KeyMod.Shift), overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Screenshot, KeyCode.F12, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Mirror, KeyCode.Z, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Inventory, KeyCode.E, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.FloodFill, KeyCode.F, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.BuildRotate, KeyCode.Tab, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.HoldToReplace, KeyCode.LeftShift, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.FreezeVehicle, KeyCode.CapsLock, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.W, KeyCode.W, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.A, KeyCode.A, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.S, KeyCode.S, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.D, KeyCode.D, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Down, KeyCode.LeftAlt, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.Up, KeyCode.Space, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.AltMouseScrollDown, KeyCode.LeftBracket, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.AltMouseScrolllUp, KeyCode.RightBracket, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.BuildRollLeft, KeyCode.Q, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.BuildRollRight, KeyCode.E, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.SlowDownTime, KeyCode.Minus, overrideExistingKey: overrideExistingKey);
            SetIfNull(KeyInputs.SpeedUpTime, KeyCode.Plus, overrideExistingKey: overrideExistingKey);
        }

        /// <summary>
        /// Maps A/D to x, Down/Up to y and S/W to z, which follows Unity's x-right, y-up, z-forward
        /// axes. The vector is not normalised here, so its length depends on what GetAxis returns
        /// for each pair.
        /// </summary>
        public override Vector3 GetMovemementDirection()
        {
            var x = GetAxis(KeyInputs.A, KeyInputs.D);
            var z = GetAxis(KeyInputs.S, KeyInputs.W);
            var y = GetAxis(KeyInputs.Down, KeyInputs.Up);

            return new Vector3(x, y, z);
        }
    }
}
