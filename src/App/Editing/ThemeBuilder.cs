/*
 * Builds a theme color set from the current Windows system colors. A ignores its mode argument and
 * always returns the result of CreateSystemTheme, so every call yields a new ThemeColors object.
 */
using WinSQL;
using Newtonsoft.Json;
using App.Core;


namespace App.Editing {
	static class ThemeBuilder
	{
		public static Styling.ThemeColors A( ThemeMode mode )
		{
			return CreateSystemTheme();
		}


		static Styling.ThemeColors CreateSystemTheme()
		{
			Styling.ThemeColors dm = new Styling.ThemeColors();
			// The start and end colors are set to the same value, which gives a flat fill rather
			// than a visible gradient; most blocks below follow this pattern.
			dm.A().A().StartColor = System.Drawing.SystemColors.ControlLight;
			dm.A().A().EndColor = System.Drawing.SystemColors.ControlLight;
			dm.A().a().Bli = System.Drawing.SystemColors.ControlDarkDark;
			dm.a().A().A().StartColor = System.Drawing.SystemColors.Control;
			dm.a().A().A().EndColor = System.Drawing.SystemColors.Control;
			((Styling.GradientItem)dm.a().A().a()).StartColor = System.Drawing.SystemColors.ControlLightLight;
			// Each start color is set through a cast to GradientItem, while the matching end color
			// is set on the uncast item.
			dm.a().A().a().EndColor = System.Drawing.SystemColors.ControlLightLight;
			((Styling.GradientItem)dm.a().A().B()).StartColor = System.Drawing.SystemColors.ControlLight;
			dm.a().A().B().EndColor = System.Drawing.SystemColors.ControlLight;
			((Styling.PanelItem)dm.a().a()).A().StartColor = System.Drawing.SystemColors.ControlLight;
			((Styling.PanelItem)dm.a().a()).A().EndColor = System.Drawing.SystemColors.ControlLight;
			((Styling.GradientItem)((Styling.PanelItem)dm.a().a()).a()).StartColor = System.Drawing.SystemColors.Control;
			((Styling.PanelItem)dm.a().a()).a().EndColor = System.Drawing.SystemColors.Control;
			((Styling.GradientItem)dm.a().a().B()).StartColor = System.Drawing.Color.Transparent;
			// A transparent start and end give this element no visible fill, while its Bli value
			// still gets a system color.
			dm.a().a().B().EndColor = System.Drawing.Color.Transparent;
			dm.a().a().B().Bli = System.Drawing.SystemColors.ControlDarkDark;
			((Styling.GradientItem)dm.a().a().A()).StartColor = System.Drawing.SystemColors.GradientActiveCaption;
			// The active caption uses a real vertical gradient from GradientActiveCaption to
			// ActiveCaption. The inactive block that follows mirrors it with the inactive caption
			// colors.
			dm.a().a().A().EndColor = System.Drawing.SystemColors.ActiveCaption;
			((Styling.GradientItem)dm.a().a().A()).GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			dm.a().a().A().Bli = System.Drawing.SystemColors.ActiveCaptionText;
			((Styling.GradientItem)dm.a().a().a()).StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
			dm.a().a().a().EndColor = System.Drawing.SystemColors.InactiveCaption;
			((Styling.GradientItem)dm.a().a().a()).GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			dm.a().a().a().Bli = System.Drawing.SystemColors.InactiveCaptionText;


			// The theme is not cached, so a caller may change it without affecting the themes
			// returned by later calls.
			return dm;
		}

	}

}
