/*
 * Adds a text color, defaulting to the system control-text color, to the inherited gradient colors
 * and direction.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Styling;

namespace App.History
{
	[TypeConverter(typeof(App.Editing.ColorSchemeConverter))] 
	public class ColorSettings : GradientColorBase
	{
		/// <summary>
		/// The default named here must stay the same as the field's initial value below.
		/// </summary>
		[DefaultValue(typeof(SystemColors), "ControlText")]
		public Color TextColor
		{
			get { return textColor; }
			set { textColor = value; }
		}
		Color textColor = SystemColors.ControlText;
		
		public ColorSettings()
		{
		}
	}
	
}
