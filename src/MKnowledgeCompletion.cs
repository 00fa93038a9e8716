/*
 * Records, by GUID, which version of each knowledge segment the player has completed, saved as
 * "profile.knowledge". SetCompletion copies these records onto a live list of modules, but only
 * when its ticker reports it is due. Add inserts or updates the records.
 */
using System.Collections.Generic;
using System.Linq;
using SeltaVel.Core.Widgets;
using Newtonsoft.Json.Linq;

namespace SeltaVel.PlayerProfiles
{
    public class MKnowledgeCompletion : ProfileModule<MKnowledgeCompletion.InternalData>
    {
        private readonly ITicker _completionUpdateTicker = new Ticker_RealTime(1);

        public override ModuleType ModuleType => ModuleType.PlayerProgress;
        public override ModuleTypeSpecific ModuleTypeSpecific => ModuleTypeSpecific.Knowledge;
        protected override string FilenameAndExtension => "profile.knowledge";

        public List<KnowledgeCompletion> Completions
        {
            get => Internal.Completions;
            set => Internal.Completions = value;
        }

        public void SetCompletion(IEnumerable<IKnowledge> listOfModules)
        {
            if (_completionUpdateTicker.CheckAndReset())
            {
                // Check completion
                foreach (var module in listOfModules) module.SegmentCompleted = false;

                // listOfModules is enumerated again for each record, so it should be a collection
                // that gives the same items on every pass.
                foreach (var completion in Completions)
                {
                    var target =
                        listOfModules.FirstOrDefault(t => t.Guid == completion.Guid);

                    if (target != null)
                        if (target.Version == completion.VersionCompleted)
                            target.SegmentCompleted = true;
                }
            }
        }

        public void Add(KnowledgeCompletion newCompletion)
        {
            // Updates the existing record for that GUID in place, or appends a new one, so each
            // GUID appears at most once.
            var current = Completions.FirstOrDefault(t => t.Guid == newCompletion.Guid);
            if (current != null)
                current.VersionCompleted = newCompletion.VersionCompleted;
            else
                Completions.Add(newCompletion);
        }

        public class InternalData
        {
            public List<KnowledgeCompletion> Completions { get; set; } = new List<KnowledgeCompletion>();
        }
    }
}
