// Plays the part of the game around the library: it points the data folder at a folder given as
// the first argument (or a temporary one), uses a player's profile, and plays the engine for
// one frame of the camera. Everything printed is what the library computed.
using System;
using System.IO;
using SeltaVel.Core.Constants;
using SeltaVel.Core.Timing;
using SeltaVel.PlayerProfiles;
using UnityEngine;

// With no argument the run uses a fresh temporary folder, which is deleted at the end; a folder
// given as the first argument is used and kept.
var temporary = args.Length == 0;
// The "N" format writes the Guid as 32 hex digits without hyphens, so each run gets its own folder
// name.
var root = temporary ? Path.Combine(Path.GetTempPath(), "playerprofiles-example-" + Guid.NewGuid().ToString("N")) : args[0];
// Set before anything builds a path: PermanentPaths.RootDir reads Root on every call and creates
// the folder, so the profile folders and the global options all land under root.
Get.PermanentPaths.Root = root;

var profiles = ProfileManager.Instance;
profiles.ChangePlayer("Example Player");
Console.WriteLine($"Profile: {profiles.GetDisplayName()} (valid: {profiles.ProfileValid()})");

var graphics = profiles.GetModule<MAdvGraphics>();
graphics.BloomIntensityFactor = 1.5f;
graphics.ReflectionProbeType = ReflectionProbeType.Full;
graphics.EnableHeadTorch = true;
profiles.GetModule<MPerformance>().LowLodDistance = 800f;
var environment = profiles.GetModule<MEnvironmentOptions>();
environment.FixedTime = 30f;
// Prints what the module kept, which can differ from the 30 that was asked for.
Console.WriteLine($"Fixed time asked for 30, kept as {environment.FixedTime}");

var keys = profiles.GetModule<FtdKeyMap>();
keys.MapKey(KeyInputsFtd.Jump, "j");
Console.WriteLine($"Remapped: {keys.DescribeKeyInput(KeyInputsFtd.Jump)}, default {keys.DescribeDefault(KeyInputsFtd.Jump)}");

var mass = profiles.GetModule<MGameConfig>().Options.GetAttribute<MassFactorAttribute>();
mass.Value = 2f;
mass.Modified = true;
profiles.SaveAll();

var constants = ConfigurableConstantsNow.Instance;
constants.InitialConfigurationCreator = () =>
{
    var initial = new GameConstantsConfiguration();
    initial.GetAttribute<MassFactorAttribute>();
    return initial;
};
constants.ConfigurationModifiers.Add(() => profiles.GetModule<MGameConfig>().Options);
// Changes to the same player again, and the next line prints the mass factor as the final
// constants report it afterwards.
profiles.ChangePlayer("Example Player");
Console.WriteLine($"{mass.Name} after reloading the profile: {constants.FinalConstants.GetValue<MassFactorAttribute>()}");

var options = OmnipresentOptionsManager.Instance;
options.Options.DefaultProfile = profiles.GetProfileName();
options.SaveOptions();
Console.WriteLine($"Global options saved to {options.FilePath}; player brand new: {options.Options.IsPlayerBrandNew()}");

var camera = new GameObject("Camera");
var effects = camera.AddComponent<CamImageEffects>();
// In this engine, SendMessage calls a parameterless Update on each component of the camera, in the
// order the components were added.
camera.SendMessage("Update");
// Calls every LateUpdate listener in the order it registered, on a copy of the list.
GameEvents.LateUpdate.Raise();
Console.WriteLine($"Bloom intensity {effects.AmplifyBloom.OverallIntensity}, threshold {effects.AmplifyBloom.OverallThreshold}");
Console.WriteLine($"Reflection probe size {effects.ReflectionProbe.size}, enabled {effects.ReflectionProbe.enabled}, refresh {effects.ReflectionProbe.refreshMode}");
Console.WriteLine($"Head torch {effects.HeadTorch.type} light, enabled {effects.HeadTorch.enabled}");

// Deletes the folder recursively, with every file the run wrote in it.
if (temporary)
    Directory.Delete(root, true);
