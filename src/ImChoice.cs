/*
 * Pairs a serialized current choice Guid with a default, name and description that JSON ignores.
 * GetCurrentChoice returns the default whenever the current value is Guid.Empty.
 */
using System;
using Newtonsoft.Json;

namespace SeltaVel.PlayerProfiles
{
	public class ImChoice
	{
		[JsonIgnore]
		public string ChoiceName
		{
			get;
		}

		[JsonIgnore]
		public string ChoiceDescription
		{
			get;
		}

		[JsonIgnore]
		public Guid DefaultChoice;

		public Guid CurrentChoice = Guid.Empty;

		public ImChoice(Guid defaultChoice, string choiceName, string choiceDescription)
		{
			this.ChoiceName = choiceName;
			this.ChoiceDescription = choiceDescription;
			this.DefaultChoice = defaultChoice;
			this.CurrentChoice = this.DefaultChoice;
		}

		public Guid GetCurrentChoice()
		{
			if (this.CurrentChoice == Guid.Empty)
			{
				return this.DefaultChoice;
			}
			return this.CurrentChoice;
		}

		/// <summary>
		/// Leaves DefaultChoice empty, so GetCurrentChoice returns Guid.Empty until CurrentChoice
		/// is set.
		/// </summary>
		public ImChoice()
		{
		}
	}
}
