using System;
using System.IO;
using SeltaVel.Core;
using SeltaVel.Core.Constants;
using SeltaVel.Core.JsonPlus;
using SeltaVel.Core.Timing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeltaVel.PlayerProfiles.Tests
{
    /// <summary>
    /// Each test gets its own data folder and a fresh set of singletons, and reads what the library
    /// wrote to the console (its log and the stand-ins' sounds).
    /// </summary>
    public abstract class ProfileTestBase : IDisposable
    {
        private readonly TextWriter _console = Console.Out;
        private readonly StringWriter _log = new StringWriter();

        protected readonly string Root = Path.Combine(Path.GetTempPath(), "playerprofiles-tests-" + Guid.NewGuid().ToString("N"));

        protected ProfileTestBase()
        {
            Get.PermanentPaths.Root = Root;
            Helper.ReadableJson = false;
            Console.SetOut(_log);
        }

        protected static IProfileManager Profiles => ProfileManager.Instance;

        protected string Log => _log.ToString();

        protected void ClearLog() => _log.GetStringBuilder().Clear();

        protected string ProfileFile(string player, string file) => Path.Combine(Root, "Profiles", player, file);

        public virtual void Dispose()
        {
            Console.SetOut(_console);
            TestTearDown.TearDownAll();
            GameEvents.SceneChange.Raise();
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }
}
