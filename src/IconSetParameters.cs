/*
 * Holds default UI colours and the icon choices a player can change. Each choice is built from a
 * fixed Guid and a localised name and tooltip. The static constructor loads the localisation file
 * before any instance exists. The ImChoice field initializers depend on this, because they call
 * _locFile.Get while an instance is being built.
 */
using System;
using SeltaVel.Core.Types;
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;

namespace SeltaVel.PlayerProfiles
{
    public class IconSetParameters
    {
        public static ILocFile _locFile;

        static IconSetParameters()
        {
            _locFile = Loc.GetFile("PlayerProfiles_IconSetParameters");
        }

        public Rgba BorderColor = new Rgba(18, 150, 255, 255);

        /// <summary>
        /// Uses the same first three components as BorderColor, but its last component is 5 instead
        /// of 255.
        /// </summary>
        public Rgba HudBorderColor = new Rgba(18, 150, 255, 5);

        public Rgba FillColor = new Rgba(0, 0, 0, 153);

        public Rgba SecondaryColor = new Rgba(255, 0, 0, 60);

        public Rgba White = new Rgba(200, 200, 200, 200);

        public Rgba HudSecondary = new Rgba(0, 200, 255, 70);

        public Rgba Black = new Rgba(0, 0, 0, 240);

        public Rgba WhiteWash = new Rgba(255, 255, 255, 30);

        public Rgba WindowBackground = new Rgba(0, 0, 0, 180);

        public Rgba WindowHeaderFooter = new Rgba(255, 255, 255, 255);

        public Rgba WindowLineColor = new Rgba(0, 0, 0, 255);

        public Rgba Transparent = new Rgba(0, 0, 0, 0);

        public Rgba SegmentBright = new Rgba(120, 120, 120, 150);

        public Rgba SegmentDark = new Rgba(60, 60, 60, 150);

        /// <summary>
        /// Has the same four values as FillColor but is a separate field, so each can be changed on
        /// its own.
        /// </summary>
        public Rgba InteractColor = new Rgba(0, 0, 0, 153);

        /// <summary>
        /// Each Get call passes a localisation key and an English text. The Guid becomes the
        /// choice's default, which GetCurrentChoice falls back to while CurrentChoice is empty.
        /// </summary>
        public ImChoice Button = new ImChoice(new Guid("9acbe776-5df2-4fd8-9c8c-b9eb45d21a87"), _locFile.Get("String_Button", "Button", true), _locFile.Get("String_Button_Tip", "The standard button used throughout the user interfaces", true));

        public ImChoice Sliders_BarContents = new ImChoice(new Guid("e8eec10e-b8db-4fea-a148-1ad581856282"), _locFile.Get("String_SliderFrame", "Slider (frame)", true), _locFile.Get("String_SliderFrame_Tip", "The frame of the slider (that can be filled)", true));

        public ImChoice Sliders_Nub = new ImChoice(new Guid("445f13fa-9dc8-4dc6-a830-9d0020f9ec88"), _locFile.Get("String_Knob", "Knob for slider", true), _locFile.Get("String_Knob_Tip", "The knob on the slider that can be pulled left and right", true));

        public ImChoice Sliders_NubSlide = new ImChoice(new Guid("5b67c002-66b7-5e66-82e1-054706ef1bcb"), _locFile.Get("String_KnobSlider", "Knob slider", true), _locFile.Get("String_KnobSlider_Tip", "The slider on which the knob can be pulled", true));
    }
}
