/*
 * Player-progress module stored as profile.analytics. It records a campaign-defeated flag and
 * accumulated campaign time. Accumulator keeps a LifeTime total that JSON keeps and a JsonIgnore'd
 * Session total that starts at zero in each new instance. ExampleOfUsage adds time and logs only
 * if the session saw some.
 */
using SeltaVel.Core.AnalyticLogging;
using Newtonsoft.Json;

namespace SeltaVel.PlayerProfiles._Modules
{
    public class MFtdAnalytics : ProfileModule<MFtdAnalytics.InternalData>
    {
        public override ModuleType ModuleType => ModuleType.PlayerProgress;
        protected override string FilenameAndExtension => "profile.analytics";

        public class InternalData
        {
            public bool HasDefeatedDwgCampaign { get; set; } = false;
            public Accumulator CampaignTime { get; set; } = new Accumulator();
        }
    }

    public class Accumulator
    {
        /// <summary>
        /// Tests Session &gt; 0, so adding only zero or negative amounts leaves this false.
        /// </summary>
        public bool UsedInThisSession => Session > 0;

        public void Add(float toAdd)
        {
            LifeTime += toAdd;
            Session += toAdd;
        }

        public float LifeTime { get; set; } = 0;
        [JsonIgnore] public float Session { get; set; } = 0;
    }


    public class ExampleOfUsage
    {
        public ExampleOfUsage()
        {
            var mod = ProfileManager.Instance.GetModule<MFtdAnalytics>();
            mod.GetInternalData().CampaignTime.Add(2.0f);

            var data = mod.GetInternalData().CampaignTime;

            if (!data.UsedInThisSession) return;
            A.LogCustomEventWithData(EventName.CampaignTime,
                "session", data.Session,
                "lifetime", data.LifeTime);
        }
    }
}
