/*
 * Keeps the profile's UI options in an InternalData object saved to profile.ui. These cover icon
 * parameters, sort method, size overrides, highlight settings, auto-configure type and background
 * modes. Each public property forwards to the member of Internal with the same name, whether that
 * member is a field or a property. ModuleTypeSpecific marks this module as Ui.
 */
using SeltaVel.Core.Enumerations;

namespace SeltaVel.PlayerProfiles
{
    /// <inheritdoc />
    /// <summary>
    /// Ui Options
    /// </summary>
    public class MUi : ProfileModule<MUi.InternalData>
    {
        public class InternalData
        {
            /// <summary>
            /// The initialisers here are the defaults: BackgroundModes starts as On | Fade, which
            /// is value 3, and each highlight option starts On.
            /// </summary>
            public IconSetParameters IconParameters = new IconSetParameters();
            public SortMethod TreeViewSortMethod { get; set; } = SortMethod.Default;


            public UiOverrides UiOverrides { get; set; } = new UiOverrides();

            public HighlightOption WarningHighlights = HighlightOption.On;
            public HighlightOption ConnectedHighlights = HighlightOption.On;
            public HighlightOption SelectedHighlights = HighlightOption.On;
            public AutoConfigureOptions AutoConfigureType { set; get; } = AutoConfigureOptions.Full;
            public UiBackgroundMode BackgroundModes { set; get; } = UiBackgroundMode.On | UiBackgroundMode.Fade;
        }

        public override ModuleType ModuleType => ModuleType.Options;

        public override ModuleTypeSpecific ModuleTypeSpecific => ModuleTypeSpecific.Ui;

        public IconSetParameters IconParameters
        {
            set => Internal.IconParameters = value;
            get => Internal.IconParameters;
        }

        public UiOverrides UiOverrides
        {
            set => Internal.UiOverrides = value;
            get => Internal.UiOverrides;
        }

        public SortMethod TreeViewSortMethod
        {
            set => Internal.TreeViewSortMethod = value;
            get => Internal.TreeViewSortMethod;
        }

        /// <summary>
        /// Replaces both objects with new default instances instead of editing them, so code still
        /// holding the old instances keeps the old values. Sort method, highlights and background
        /// modes are left as they are.
        /// </summary>
        public void ResetIconsAndOverrides()
        {
            IconParameters = new IconSetParameters();
            UiOverrides = new UiOverrides();
        }

        protected override string FilenameAndExtension => "profile.ui";
        public AutoConfigureOptions AutoConfigureType
        {
            set => Internal.AutoConfigureType = value;
            get => Internal.AutoConfigureType;
        }

        public UiBackgroundMode BackgroundModes
        {
            set => Internal.BackgroundModes = value;
            get => Internal.BackgroundModes;
        }

        public HighlightOption WarningHighlights
        {
            set => Internal.WarningHighlights = value;
            get => Internal.WarningHighlights;
        }

        public HighlightOption ConnectedHighlights
        {
            set => Internal.ConnectedHighlights = value;
            get => Internal.ConnectedHighlights;
        }
        public HighlightOption SelectedHighlights
        {
            set => Internal.SelectedHighlights = value;
            get => Internal.SelectedHighlights;
        }
    }
}
