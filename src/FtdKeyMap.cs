/*
 * Builds the default key bindings for this key-mapping profile and turns the movement keys into a
 * direction vector. FillDefaults works through eight groups of inputs (in game, camera, actions,
 * build, character, user interface, misc and developer). For each group it reads the category
 * label once, then calls SetIfNull per input with a default key or key-plus-modifier, a name and
 * tooltip, that label and the caller's overrideExistingKey flag. GetMovemementDirection reads
 * three key pairs through GetAxis and packs them into a Unity Vector3. The only state here is the
 * static _locFile, which supplies every looked-up name, tooltip and category label.
 */
using System;
using UnityEngine;
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;

namespace SeltaVel.PlayerProfiles
{

    /// <summary>
    /// Ties the generic KeyMap base to the KeyInputsFtd identifiers, so every SetIfNull and GetAxis
    /// call in this class takes KeyInputsFtd members as its input arguments.
    /// </summary>
    public class FtdKeyMap : KeyMap<KeyInputsFtd>
    {
        /// <summary>
        /// Static, so the localisation file is fetched once for the type rather than per instance,
        /// and the same file serves every lookup in FillDefaults. The string passed to Loc.GetFile
        /// is the file's identifier, not displayed text.
        /// </summary>
        public static ILocFile _locFile  = Loc.GetFile("PlayerProfiles_KeyMapping_FtdKeyMap");

        /// <summary>
        /// Supplies the base class with a fixed file name whose extension is keymappingFtd;
        /// changing it points the base at a different file, so any bindings kept under the old name
        /// would no longer be found through this property.
        /// </summary>
        protected override string FilenameAndExtension  => "profile.keymappingFtd";

        /// <summary>
        /// Reports this key map as belonging to ModuleType.Options.
        /// </summary>
        public override ModuleType             ModuleType        => ModuleType.Options;

        /// <summary>
        /// The order of calls sets the order in which inputs are handed to SetIfNull, grouped by
        /// category. Several inputs share the same plain default key in different categories (E, Q,
        /// Tab, CapsLock, LeftShift, Backslash, Mouse1, Mouse2 and both brackets). A modifier is
        /// what separates the others, such as C for AiControlUi against Ctrl+C for CopyInBuildMode.
        /// overrideExistingKey is passed unchanged to every SetIfNull call below.
        /// </summary>
        protected override void FillDefaults(bool overrideExistingKey, bool overrideExistingDefault = false)
        {
                // Each category label is looked up once into a local and reused for every input in
                // its group. Every Get call pairs a lookup key with the English text written
                // beside it, as used for Name_ and Tip_ keys throughout.
                string ingameCategory = _locFile.Get ("CategoryName_InGame", "In game");
            // Plain KeyCode arguments carry no modifier. For example, Screenshot gets F12 alone,
            // and its name comes from the Name_Screenshot key with "Screenshot" as the English
            // text.
            SetIfNull(KeyInputsFtd.Screenshot                   , KeyCode.F12                                   , _locFile.Get ("Name_Screenshot", "Screenshot"), _locFile.Get ("Tip_Screenshot", "take an ingame screenshot."), ingameCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.PauseGame                    , KeyCode.F11                                   , _locFile.Get ("Name_PauseGame", "Pause"), _locFile.Get ("Tip_PauseGame", "pause or unpause the game."), ingameCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.SlowDownTime                 , KeyCode.Minus                                 , _locFile.Get ("Name_SlowDownTime", "Slowdown"), _locFile.Get ("Tip_SlowDownTime", "decrease game speed to a minimum of x0.1."), ingameCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.SpeedUpTime                  , KeyCode.Equals                                , _locFile.Get ("Name_SpeedUpTime", "Speed-up"), _locFile.Get ("Tip_SpeedUpTime", "increase game speed to a maximum of x1.0."), ingameCategory, overrideExistingKey);
            // KeyDef pairs a key with a KeyMod. Ctrl+R here is distinct from the plain R given to
            // SwapBlock in the build group.
            SetIfNull(KeyInputsFtd.ToggleResourceView           , new KeyDef(KeyCode.R     , KeyMod.Ctrl)       , _locFile.Get ("Name_ToggleResourceView", "Resources view"), _locFile.Get ("Tip_ToggleResourceView", "toggle resource and supply group UI."), ingameCategory, overrideExistingKey);
            // Plain X, while Ctrl+X is PlaceDecoration in the build group.
            SetIfNull(KeyInputsFtd.EnemySpawnUi                 , KeyCode.X                                     , _locFile.Get ("Name_EnemySpawnUi", "Enemy spawner"), _locFile.Get ("Tip_EnemySpawnUi", "toggle enemy spawner UI."), ingameCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.ProfilingUi                  , KeyCode.F5                                    , _locFile.Get ("Name_ProfilingUi", "Profiler"), _locFile.Get ("Tip_ProfilingUi", "toggle Profiler UI."), ingameCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.MapUi                        , KeyCode.M                                     , _locFile.Get ("Name_MapUi", "Map"), _locFile.Get ("Tip_MapUi", "toggle Map UI."), ingameCategory, overrideExistingKey);
            // E is also the default for InventoryUi, BuildRollRight and AllowLookInUi2, each in a
            // different category.
            SetIfNull(KeyInputsFtd.ForceFleetUi                 , KeyCode.E                                     , _locFile.Get ("Name_ForceFleetUi", "Fleet display"), _locFile.Get ("Tip_ForceFleetUi", "toggle Force and Fleet UI."), ingameCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.AiControlUi                  , KeyCode.C                                     , _locFile.Get ("Name_AiControlUi", "AIs list"), _locFile.Get ("Tip_AiControlUi", "toggle AI Control UI."), ingameCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.CharacterSheetUi             , KeyCode.Z                                     , _locFile.Get ("Name_CharacterSheetUi", "Character sheet"), _locFile.Get ("Tip_CharacterSheetUi", "toggle Character Sheet Ui."), ingameCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.VehicleInfoUi                , KeyCode.V                                     , _locFile.Get ("Name_VehicleInfoUi", "Vehicle info"), _locFile.Get ("Tip_VehicleInfoUi", "toggle Vehicle Information Ui."), ingameCategory, overrideExistingKey);
            // LeftBracket and RightBracket are reused as previous/next pairs for weapons, vehicles
            // and UI tabs as well as for these two scroll inputs.
            SetIfNull(KeyInputsFtd.AltMouseScrollDown           , KeyCode.LeftBracket                           , _locFile.Get ("Name_AltMouseScrollDown", "Mouse wheel scroll down"), _locFile.Get ("Tip_AltMouseScrollDown", "duplicate the action of mouse wheel scroll down."), ingameCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.AltMouseScrollUp             , KeyCode.RightBracket                          , _locFile.Get ("Name_AltMouseScrollUp", "Mouse wheel scroll up"), _locFile.Get ("Tip_AltMouseScrollUp", "duplicate the action of mouse wheel scroll up."), ingameCategory, overrideExistingKey);
            // Shift+F here, while plain F is Fill in the build group.
            SetIfNull(KeyInputsFtd.DisableAnnotations,  new KeyDef(KeyCode.F, KeyMod.Shift)         ,  _locFile.Get ("Name_DisableAnnotations", "Disable an annotation"), _locFile.Get ("Tip_DisableAnnotations", "Disables an annotation you are looking at (if applicable)"), ingameCategory, overrideExistingKey);


            // Camera group; W, A, S, D, Jump and Down below are the six inputs
            // GetMovemementDirection reads.
            string cameraCategory = _locFile.Get ("CategoryName_Camera", "Camera");
            // Tab is also BuildRotate's default in the build group.
            SetIfNull(KeyInputsFtd.ChangeCamera                 , KeyCode.Tab                                   , _locFile.Get ("Name_ChangeCamera", "Camera"), _locFile.Get ("Tip_ChangeCamera", "toggle free camera movement."), cameraCategory, overrideExistingKey);
            // The W, A, S and D inputs are named after their default keys; rebinding one leaves
            // its KeyInputsFtd name unchanged.
            SetIfNull(KeyInputsFtd.W                            , KeyCode.W                                     , _locFile.Get ("Name_W", "Forward"), _locFile.Get ("Tip_W", "move the character or camera forward."), cameraCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.A                            , KeyCode.A                                     , _locFile.Get ("Name_A", "Left"), _locFile.Get ("Tip_A", "strafe the character or camera left."), cameraCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.S                            , KeyCode.S                                     , _locFile.Get ("Name_S", "Backward"), _locFile.Get ("Tip_S", "strafe the character of the camera backward."), cameraCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.D                            , KeyCode.D                                     , _locFile.Get ("Name_D", "Right"), _locFile.Get ("Tip_D", "move the character or camera right."), cameraCategory, overrideExistingKey);
            // Jump (Space) and Down (LeftAlt) form the vertical pair that GetMovemementDirection
            // reads for y.
            SetIfNull(KeyInputsFtd.Jump                         , KeyCode.Space                                 , _locFile.Get ("Name_Jump", "Up"), _locFile.Get ("Tip_Jump", "move the character or camera up."), cameraCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.Down                         , KeyCode.LeftAlt                               , _locFile.Get ("Name_Down", "Down"), _locFile.Get ("Tip_Down", "move the character or camera down."), cameraCategory, overrideExistingKey);
            // LeftShift is also Replace's default in the build group.
            SetIfNull(KeyInputsFtd.SpeedUpCamera                , KeyCode.LeftShift                             , _locFile.Get ("Name_SpeedUpCamera", "Fast camera"), _locFile.Get ("Tip_SpeedUpCamera", "increase camera speed while held."), cameraCategory, overrideExistingKey);
            // CapsLock carries three camera inputs told apart by modifier: none here, Shift for
            // FocusCamera, Ctrl for FocusCameraAndAdjustDistance. Plain CapsLock is also Freeze in
            // the build group.
            SetIfNull(KeyInputsFtd.ProjectileFollowCamera       , KeyCode.CapsLock                              , _locFile.Get ("Name_ProjectileFollowCamera", "Follow projectile"), _locFile.Get ("Tip_ProjectileFollowCamera", "toggle camera chase on fired projectile."), cameraCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.FocusCamera, new KeyDef(KeyCode.CapsLock,KeyMod.Shift)             , _locFile.Get ("Name_FocusCamera", "Focus camera"), _locFile.Get ("Tip_FocusCamera", "Focus the camera on whatever you are looking at, maintaining the focus camera distance."), cameraCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.FocusCameraAndAdjustDistance, new KeyDef(KeyCode.CapsLock,   KeyMod.Ctrl)   , _locFile.Get ("Name_FocusCameraAndAdjustDistance", "Focus and adjust camera"), _locFile.Get ("Tip_FocusCameraAndAdjustDistance", "Focus the camera on whatever you are looking at, setting the focus camera distance to the distance to the target"), cameraCategory, overrideExistingKey);
            // Shift+L toggles the head torch; no other input here defaults to L.
            SetIfNull(KeyInputsFtd.HeadTorch            , new KeyDef(KeyCode.L         , KeyMod.Shift)          , _locFile.Get ("Name_HeadTorch", "Head torch"), _locFile.Get ("Tip_HeadTorch", "Turn the head torch on/off."), cameraCategory, overrideExistingKey);


            // Actions group; the mouse buttons appear as KeyCode.Mouse0 and Mouse1 alongside
            // keyboard keys.
            string actionsCategory = _locFile.Get ("CategoryName_Actions", "Actions");
            // Q is shared with BuildRollLeft in the build group.
            SetIfNull(KeyInputsFtd.Interact                     , KeyCode.Q                                     , _locFile.Get ("Name_Interact", "Main interaction"), _locFile.Get ("Tip_Interact", "interact with block customization or settings."), actionsCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.ItemPrimary                  , KeyCode.Mouse0                                , _locFile.Get ("Name_ItemPrimary", "Primary action"), _locFile.Get ("Tip_ItemPrimary", "activate primary action of selected item."), actionsCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.ItemSecondary                , KeyCode.Mouse1                                , _locFile.Get ("Name_ItemSecondary", "Secondary action"), _locFile.Get ("Tip_ItemSecondary", "activate secondary action of selected item."), actionsCategory, overrideExistingKey);
            // Mouse1 is also ItemSecondary's default just above. Both fire inputs use "Fire" as
            // English name text, under separate lookup keys.
            SetIfNull(KeyInputsFtd.FireVehicle_One              , KeyCode.Mouse1                                , _locFile.Get ("Name_FireVehicleOne", "Fire"), _locFile.Get ("Tip_FireVehicleOne", "fire selected vehicle weapon(s)."), actionsCategory, overrideExistingKey);
            // FireVehicleTwo gets LeftControl as a second, keyboard default for the same described
            // action.
            SetIfNull(KeyInputsFtd.FireVehicleTwo               , KeyCode.LeftControl                           , _locFile.Get ("Name_FireVehicleTwo", "Fire"), _locFile.Get ("Tip_FireVehicleTwo", "fire selected vehicle weapon(s)."), actionsCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.PreviousWeapon               , KeyCode.LeftBracket                           , _locFile.Get ("Name_PreviousWeapon", "Previous weapon"), _locFile.Get ("Tip_PreviousWeapon", "move the weapon selector up."), actionsCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.NextWeapon                   , KeyCode.RightBracket                          , _locFile.Get ("Name_NextWeapon", "Next weapon"), _locFile.Get ("Tip_NextWeapon", "move the weapon selector down."), actionsCategory, overrideExistingKey);

                        // Build group, the largest block of defaults.
                        string buildCategory = _locFile.Get ("CategoryName_Build", "Build");
            SetIfNull(KeyInputsFtd.BuildMode                    , KeyCode.B                                     , _locFile.Get ("Name_BuildMode", "Build mode"), _locFile.Get ("Tip_BuildMode", "toggle build mode on the nearest vehicle."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.ToggleBuildStyle             , KeyCode.F3                                    , _locFile.Get ("Name_ToggleBuildStyle", "Build style"), _locFile.Get ("Tip_ToggleBuildStyle", "swap between build styles."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.InventoryUi                  , KeyCode.E                                     , _locFile.Get ("Name_InventoryUi", "Build inventory"), _locFile.Get ("Tip_InventoryUi", "toggle build Inventory Ui."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.DetectionView                , KeyCode.Semicolon                             , _locFile.Get ("Name_DetectionView", "Detection view"), _locFile.Get ("Tip_DetectionView", "toggle the detection viewer."), buildCategory, overrideExistingKey);
            // P carries three build inputs: Ctrl+P here, Ctrl+O for subobjects next, plain P for
            // ShrinkBlocks and Shift+P for ToggleSpecialBuildingView.
            SetIfNull(KeyInputsFtd.PrefabMode                   , new KeyDef(KeyCode.P     , KeyMod.Ctrl)       , _locFile.Get ("Name_PrefabMode", "Prefab mode"), _locFile.Get ("Tip_PrefabMode", "Begin capturing prefabs, with options to load an existing one if you prefer"), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.SubobjectMode                , new KeyDef(KeyCode.O     , KeyMod.Ctrl)       , _locFile.Get ("Name_SubobjectMode", "Subobject mode"), _locFile.Get ("Tip_SubobjectMode", "Save and load sub-objects"), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.BuildRotate                  , KeyCode.Tab                                   , _locFile.Get ("Name_BuildRotate", "Rotate block"), _locFile.Get ("Tip_BuildRotate", "initiate block rotation while held."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.LockRotation                 , KeyCode.G                                     , _locFile.Get ("Name_LockRotation", "Align block"), _locFile.Get ("Tip_LockRotation", "set the selected block's orientation inline with the camera."), buildCategory, overrideExistingKey);
            // Q and E form the roll pair, matching the left and right rolls described in their
            // tooltips.
            SetIfNull(KeyInputsFtd.BuildRollLeft                , KeyCode.Q                                     , _locFile.Get ("Name_BuildRollLeft", "Roll left block"), _locFile.Get ("Tip_BuildRollLeft", "rotate the block's orientation left upon the blue axis."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.BuildRollRight               , KeyCode.E                                     , _locFile.Get ("Name_BuildRollRight", "Roll right block"), _locFile.Get ("Tip_BuildRollRight", "rotate the block's orientation right upon the blue axis."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.ShrinkBlocks                 , KeyCode.P                                     , _locFile.Get ("Name_ShrinkBlocks", "Shrink blocks"), _locFile.Get ("Tip_ShrinkBlocks", "shrink all blocks on the current construct in place."), buildCategory, overrideExistingKey);
            // N carries three inputs: Shift+N here, plain N for Mirror and Alt+N for
            // MirrorCentral.
            SetIfNull(KeyInputsFtd.RenameBlock         , new KeyDef(KeyCode.N          , KeyMod.Shift)          , _locFile.Get ("Name_RenameBlock", "Rename block"), _locFile.Get ("Tip_RenameBlock", "open block renaming UI on targeted block."), buildCategory, overrideExistingKey);
            // Ctrl+C and Ctrl+V sit beside the plain C (AiControlUi) and V (VehicleInfoUi)
            // defaults of the in-game group.
            SetIfNull(KeyInputsFtd.CopyInBuildMode      , new KeyDef(KeyCode.C     , KeyMod.Ctrl)               , _locFile.Get ("Name_CopyInBuildMode", "Copy"), _locFile.Get ("Tip_CopyInBuildMode", "copy targeted block settings to a clipboard."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.PasteInBuildMode     , new KeyDef(KeyCode.V     , KeyMod.Ctrl)               , _locFile.Get ("Name_PasteInBuildMode", "Paste"), _locFile.Get ("Tip_PasteInBuildMode", "paste clipboard settings upon targeted block."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.ToggleSpecialBuildingView    , new KeyDef(KeyCode.P     , KeyMod.Shift)      , _locFile.Get ("Name_ToggleSpecialBuildingView", "Build views"), _locFile.Get ("Tip_ToggleSpecialBuildingView", "cycle through special building views."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.SwapBlock                    , KeyCode.R                                     , _locFile.Get ("Name_SwapBlock", "Block picker"), _locFile.Get ("Tip_SwapBlock", "swap current block selection with targeted block."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.Mirror                       , KeyCode.N                                     , _locFile.Get ("Name_Mirror", "Mirror"), _locFile.Get ("Tip_Mirror", "create a mirror plane on the current construct."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.MirrorCentral      , new KeyDef(KeyCode.N          , KeyMod.Alt)             , _locFile.Get ("Name_MirrorCentral", "Central mirror"), _locFile.Get ("Tip_MirrorCentral", "create a mirror plane down the centre on the current construct (mirroring left to right)."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.Fill                         , KeyCode.F                                     , _locFile.Get ("Name_Fill", "Fill"), _locFile.Get ("Tip_Fill", "initiate auto fill in the closed plane with the selected block."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.Freeze                       , KeyCode.CapsLock                              , _locFile.Get ("Name_Freeze", "Freeze vehicle"), _locFile.Get ("Tip_Freeze", "lift the craft out of the water and lock movement in space."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.Replace                      , KeyCode.LeftShift                             , _locFile.Get ("Name_Replace", "Replace"), _locFile.Get ("Tip_Replace", "initiate block replacement while held."), buildCategory, overrideExistingKey);
            // Ctrl+Z and Ctrl+Y, while plain Z is CharacterSheetUi in the in-game group.
            SetIfNull(KeyInputsFtd.Undo                         , new KeyDef(KeyCode.Z     , KeyMod.Ctrl)       , _locFile.Get ("Name_Undo", "Undo"), _locFile.Get ("Tip_Undo", "revert the previous Build action."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.Redo                         , new KeyDef(KeyCode.Y     , KeyMod.Ctrl)       , _locFile.Get ("Name_Redo", "Redo"), _locFile.Get ("Tip_Redo", "re-execute an undone build action."), buildCategory, overrideExistingKey);
            // Shift+Delete; no plain Delete default is set in this method.
            SetIfNull(KeyInputsFtd.EraseBlockGroup      , new KeyDef(KeyCode.Delete , KeyMod.Shift)             , _locFile.Get ("Name_EraseBlockGroup", "Group remove"), _locFile.Get ("Tip_EraseBlockGroup", "remove selected block and all other blocks in the same connected block group."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.PermaBuild           , new KeyDef(KeyCode.H     , KeyMod.Ctrl)               , _locFile.Get ("Name_PermaBuild", "Perma-build"), _locFile.Get ("Tip_PermaBuild", "Enables a mode where you are either placing new blocks into every available position, or removing existing blocks from every filled position. Useful when filling empty space around delicate components, or wiping a section of the vehicle"), buildCategory, overrideExistingKey);
            // Brackets again, here for moving between the main construct and sub-constructs.
            SetIfNull(KeyInputsFtd.PreviousVehicle              , KeyCode.LeftBracket                           , _locFile.Get ("Name_PreviousVehicle", "Return to main-construct"), _locFile.Get ("Tip_PreviousVehicle", "return selection to the main construct."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.NextVehicle                  , KeyCode.RightBracket                          , _locFile.Get ("Name_NextVehicle", "Next sub-construct"), _locFile.Get ("Tip_NextVehicle", "select the next sub-construct."), buildCategory, overrideExistingKey);
            // Backslash is also FootLatching's default in the character group.
            SetIfNull(KeyInputsFtd.ForceDisplay                 , KeyCode.Backslash                             , _locFile.Get ("Name_ForceDisplay", "Display physics"), _locFile.Get ("Tip_ForceDisplay", "toggle display of physics vectors."), buildCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.CutAways                     , KeyCode.End                                   , _locFile.Get ("Name_CutAways", "Cutaway view"), _locFile.Get ("Tip_CutAways", "open the cutaway UI on current craft."), buildCategory, overrideExistingKey);
            // The modifier is spelled out as KeyMod.None through KeyDef rather than passing the
            // KeyCode alone as most unmodified inputs do.
            SetIfNull(KeyInputsFtd.ConnectionRuleMode   , new KeyDef(KeyCode.Backspace, KeyMod.None)            , _locFile.Get ("Name_ConnectionRuleMode", "Disable connection rules"), _locFile.Get ("Tip_ConnectionRuleMode", "Allows free building in build mode. Make sure everything is connected when you leave build mode or your pieces will fall off!"), buildCategory, overrideExistingKey);
            // Ctrl+X; unlike most entries, the name fallback text here is a full sentence.
            SetIfNull(KeyInputsFtd.PlaceDecoration    , new KeyDef(KeyCode.X     , KeyMod.Ctrl)                 , _locFile.Get ("Name_PlaceDecoration", "Place down a decoration attached to the block you are hovering over"), _locFile.Get ("Tip_PlaceDecoration", "Decorations are like mimics but have no physical block. They are simply linked to normal blocks. For this reason the decoration is, for most purposes, superior to the mimic."), buildCategory, overrideExistingKey);


                        // The Character label is read from the CategoryName_Avatar key, and its
                        // local is named avatarCategory.
                        string avatarCategory = _locFile.Get ("CategoryName_Avatar", "Character");
            // The tooltip lookup key here is ToggleCharactersSurfaceLatching, with no Tip_ prefix,
            // so a translation has to use that exact key to replace the English text.
            SetIfNull(KeyInputsFtd.FootLatching                 , KeyCode.Backslash                             , _locFile.Get ("Name_ToggleCharactersSurfaceLatching", "Foot latching"), _locFile.Get ("ToggleCharactersSurfaceLatching", "toggle character's surface latching."), avatarCategory, overrideExistingKey);
            // F7 toggles repair; no other input here defaults to F7.
            SetIfNull(KeyInputsFtd.ToggleRepair                 , KeyCode.F7                                    , _locFile.Get ("Name_ToggleRepair", "Toggle repair"), _locFile.Get ("Tip_ToggleRepair", "toggle the character's repair tentacles."), avatarCategory, overrideExistingKey);
            // F5 is also the default for ProfilingUi, and Ctrl+F5 for SynchLocalisationTool. The
            // tooltip is built from two joined literals, the first ending with the space between
            // them, and the whole joined string is the English fallback.
            SetIfNull(KeyInputsFtd.CycleResourceGive            , KeyCode.F5                                    , _locFile.Get ("Name_CycleResourceGive", "Get resources"), _locFile.Get ("Tip_CycleResourceGive", "toggle player to vehicle resource feeding. When playing with local materials you can toggle the giving of materials from your team store to local vehicles using this button. "+"This is most useful in creative mode where your team has infinite materials but your vehicles may run out."), avatarCategory, overrideExistingKey);

            // User interface group.
            string uiCategory = _locFile.Get ("CategoryName_UI", "User interface");
            // The tooltips are built from two joined literals; the first ends with the space
            // between them. Translations keyed by this lookup key are unaffected.
            SetIfNull(KeyInputsFtd.PreviousTab                  , KeyCode.LeftBracket                           , _locFile.Get ("Name_PreviousTab", "Previous tab"), _locFile.Get ("Tip_PreviousTab", "Go to the previous tab "+"in the UI."), uiCategory, overrideExistingKey);
            // Paired with PreviousTab through RightBracket, mirroring the bracket pairs in other
            // groups.
            SetIfNull(KeyInputsFtd.NextTab                      , KeyCode.RightBracket                          , _locFile.Get ("Name_NextTab", "Next tab"), _locFile.Get ("Tip_NextTab", "Go to the next tab "+"in the UI."), uiCategory, overrideExistingKey);
            // Mouse2 is also the default for ShowMouseAndExtendedOptions below in this same group.
            SetIfNull(KeyInputsFtd.AllowLookInUi                , KeyCode.Mouse2                                , _locFile.Get ("Name_AllowLookInUi", "Move camera in UI"), _locFile.Get ("Tip_AllowLookInUi", "Allows temporary control of the camera when a UI is open"), uiCategory, overrideExistingKey);
            // A second input for the same described purpose as AllowLookInUi, defaulting to E
            // instead of Mouse2.
            SetIfNull(KeyInputsFtd.AllowLookInUi2               , KeyCode.E                                     , _locFile.Get ("Name_AllowLookInUi2", "Move camera in UI"), _locFile.Get ("Tip_AllowLookInUi2", "A second way to allow temporary control of the camera when a UI is open"), uiCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.ShowMouseAndExtendedOptions  , KeyCode.Mouse2                                , _locFile.Get ("Name_ShowMouseAndExtendedOptions", "Extended options"), _locFile.Get ("Tip_ShowMouseAndExtendedOptions", "Shows the mouse, even when not in a UI, and displays additional info on the HUD that you can interact with"), uiCategory, overrideExistingKey);

                        // Misc group.
                        string miscCategory = _locFile.Get ("CategoryName_Misc", "Misc");
            SetIfNull(KeyInputsFtd.NextSong                     , KeyCode.KeypadPlus                            , _locFile.Get ("Name_NextSong", "Next song"), _locFile.Get ("Tip_NextSong", "play the next song."), miscCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.Benchmarker                  , KeyCode.F4                                    , _locFile.Get ("Name_Benchmarker", "Benchmark"), _locFile.Get ("Tip_Benchmarker", "toggle Benchmarker."), miscCategory, overrideExistingKey);
            // Shift+F1; no plain F1 default is set in this method.
            SetIfNull(KeyInputsFtd.FeedbackUi                   , new KeyDef(KeyCode.F1        , KeyMod.Shift)  , _locFile.Get ("Name_FeedbackUi", "Open Log"), _locFile.Get ("Tip_FeedbackUi", "Open the log"), miscCategory, overrideExistingKey);

                        // Developer group; its label comes from CategoryName_Developer.
                        string devCategory = _locFile.Get ("CategoryName_Developer", "Developers and translators");
            // Shift+Numlock; no other input here uses Numlock.
            SetIfNull(KeyInputsFtd.CaptureBuildGuideStage           , new KeyDef(KeyCode.Numlock  , KeyMod.Shift)  , _locFile.Get ("Name_CaptureBuildGuideStage", "Record build guide"), _locFile.Get ("Tip_CaptureBuildGuideStage", "You can use this to make your own building guides. When building on a vehicle if you press this key it will record the state of the vehicle as a stage in the a Build Guide and prompt you to add a description as well. Once you're done, head to the modding interface and create or select an existing building guide and press the button to drop your captured guide in. If you're happy with how it works, then save the it is in. This function is mainly for developers and content creators."), devCategory, overrideExistingKey);
            // Shift+F3, while plain F3 is ToggleBuildStyle in the build group.
            SetIfNull(KeyInputsFtd.ForceGarbageCollector            , new KeyDef(KeyCode.F3       , KeyMod.Shift)  , _locFile.Get ("Name_ForceGarbageCollector", "Garbage collection"), _locFile.Get ("Tip_ForceGarbageCollector", "Force the .net garbage collector to run."), devCategory, overrideExistingKey);
            // F10 carries two inputs: Shift+F10 here and F10 with KeyMod.None for ClearDevConsole
            // next.
            SetIfNull(KeyInputsFtd.ToggleDevConsole                 , new KeyDef(KeyCode.F10       , KeyMod.Shift) , _locFile.Get ("Name_ToggleDevConsole", "Dev console"), _locFile.Get ("Tip_ToggleDevConsole", "Only for developers. Automatically hide the developer console until this key is pressed again."), devCategory, overrideExistingKey);
            SetIfNull(KeyInputsFtd.ClearDevConsole                  , new KeyDef(KeyCode.F10       , KeyMod.None)  , _locFile.Get ("Name_ClearDevConsole", "Clear dev console"), _locFile.Get ("Tip_ClearDevConsole", "Only for developers. Clear and hide the developer console until the next exception."), devCategory, overrideExistingKey);
            // Name and tooltip are passed as literal strings with no _locFile lookup, so no key in
            // the localisation file can replace them; the same holds for the next entry.
            SetIfNull(KeyInputsFtd.SynchLocalisationTool            , new KeyDef(KeyCode.F5         , KeyMod.Ctrl) , "Synch localisation tool", "Open a tab in the localisation tool that focuses on the currently viewed text", devCategory, overrideExistingKey);
            // Ctrl+F6, the only F6 default here.
            SetIfNull(KeyInputsFtd.ToggleLanguageToEnglish          , new KeyDef(KeyCode.F6         , KeyMod.Ctrl) ,"Swap to English (and revert)", "Swap the game to use English translation (and then revert)", devCategory, overrideExistingKey);
        }

        /// <summary>
        /// Combines the six movement inputs into one vector, one GetAxis call per axis. The result
        /// is returned as built; this method does not normalise it, so any scaling of diagonal
        /// input depends on what GetAxis returns.
        /// </summary>
        public override UnityEngine.Vector3 GetMovemementDirection()
        {
            // In each pair, the first argument is the input whose tooltip names the negative
            // direction in Unity's axes (left, backward, down), and the second names the positive
            // one. So if GetAxis returns +1 for the second key alone, holding only W and Space
            // gives x 0, y 1 and z 1.
            float x = GetAxis (KeyInputsFtd.A, KeyInputsFtd.D);
            float z = GetAxis (KeyInputsFtd.S, KeyInputsFtd.W);
            // Vertical movement uses Down and Jump, computed after z but passed second to match
            // Vector3's x, y, z order.
            float y = GetAxis (KeyInputsFtd.Down, KeyInputsFtd.Jump);

            // Unity treats y as up and z as forward, so x is strafing, y is vertical and z is
            // forward/backward movement.
            return new Vector3(x, y, z);
        }
    }
}
