/*
 * Keeps one shared set of game constants, rebuilt by merging a base configuration with a list of
 * modifier functions whenever the universe, profile or instance changes. The singleton subscribes
 * to those three events when it is first created. Test teardown unsubscribes it and drops the
 * instance, so the next access builds a fresh one. Attribute objects already in the final set are
 * updated in place rather than replaced.
 */
using SeltaVel.Core;
using SeltaVel.Core.Logger;
using SeltaVel.Core.Timing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SeltaVel.PlayerProfiles
{
	public class ConfigurableConstantsNow
	{
		private ConfigurableConstantsNow()
		{
			GameEvents.UniverseChange.RegWithEvent(this.RecalculateTheFinalSetOfAttributes, false);
			GameEvents.ProfileChange.RegWithEvent(this.RecalculateTheFinalSetOfAttributes, false);
			GameEvents.InstanceChange.RegWithEvent(this.RecalculateTheFinalSetOfAttributes, false);
			TestTearDown.RegisterForSingletonTeardown(TeardownPhase.WindingDown, this.TearDown);
		}

		public static ConfigurableConstantsNow Instance => ConfigurableConstantsNow._instance ?? (ConfigurableConstantsNow._instance = new ConfigurableConstantsNow());

		public GameConstantsConfiguration FinalConstants { get; private set; } = new GameConstantsConfiguration();

		public void RecalculateTheFinalSetOfAttributes()
		{
			// Each recalculation starts from a new base, so modifier effects do not pile up across
			// runs.
			GameConstantsConfiguration merged = this.InitialConfigurationCreator();
			foreach (Func<GameConstantsConfiguration> modifier in from t in this.ConfigurationModifiers
			where t != null
			select t)
			{
				GameConstantsConfiguration modification = modifier();
				// A modifier that returns null, or a configuration without a dictionary, is
				// skipped; the rest are merged in list order.
				if (modification?.AttributeDictionary != null)
				{
					merged.ModifyWith(modification);
				}
			}
			GameConfigAttribute existing = null;
			foreach (KeyValuePair<Type, GameConfigAttribute> keyValuePair in merged.AttributeDictionary.KeyValuePairs)
			{
				if (this.FinalConstants.AttributeDictionary.GetButDontMake(keyValuePair.Key, ref existing))
				{
					if (existing.Value != keyValuePair.Value.Value)
					{
						AdvLogger.LogInfo(string.Format("Updating attribute {0} from {1} to {2} in {3}",
							keyValuePair.Key,
							existing.Value,
							keyValuePair.Value.Value,
							"RecalculateTheFinalSetOfAttributes"), LogOptions.None);
					}
					// Copying the value keeps the existing object, so anything holding it sees the
					// update; attributes missing from the merged set keep their old values.
					existing.Value = keyValuePair.Value.Value;
				}
				else
				{
					AdvLogger.LogInfo(string.Format("Did not find attribute {0} so putting in the value of {1} in {2}",
						keyValuePair.Key,
						keyValuePair.Value.Value,
						"RecalculateTheFinalSetOfAttributes"), LogOptions.None);
					this.FinalConstants.AttributeDictionary.Add(keyValuePair.Key, keyValuePair.Value);
				}
			}
		}

		private void TearDown()
		{
			ConfigurableConstantsNow._instance = null;
			GameEvents.UniverseChange.UnregWithEvent(this.RecalculateTheFinalSetOfAttributes);
			GameEvents.ProfileChange.UnregWithEvent(this.RecalculateTheFinalSetOfAttributes);
			GameEvents.InstanceChange.UnregWithEvent(this.RecalculateTheFinalSetOfAttributes);
		}

		private static ConfigurableConstantsNow _instance = null;

		public Func<GameConstantsConfiguration> InitialConfigurationCreator = () => new GameConstantsConfiguration();

		public List<Func<GameConstantsConfiguration>> ConfigurationModifiers = new List<Func<GameConstantsConfiguration>>();
	}
}
