/*
 * Holds the colors and direction for a linear gradient as plain get/set properties over private
 * fields. Each default is declared twice, as an attribute and as a field initializer, and both
 * copies must agree.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Styling
{
	[TypeConverter(typeof(GradientTypeConverter))]
	public class GradientColorBase
	{
		/// <summary>
		/// SystemColors "Control" matches the startColor initializer, so a value left at its
		/// default compares equal to the attribute.
		/// </summary>
		[DefaultValue(typeof(SystemColors), "Control")]
		public Color StartColor
		{
			get { return startColor; }
			set { startColor = value; }
		}
		
		[DefaultValue(typeof(SystemColors), "Control")]
		public Color EndColor
		{
			get { return endColor; }
			set { endColor = value; }
		}
		
		/// <summary>
		/// Horizontal here matches the gradientDirection initializer.
		/// </summary>
		[DefaultValue(LinearGradientMode.Horizontal)]
		public LinearGradientMode GradientDirection
		{
			get { return gradientDirection; }
			set { gradientDirection = value; }
		}
		
		Color startColor = SystemColors.Control;
		Color endColor = SystemColors.Control;
		LinearGradientMode gradientDirection = LinearGradientMode.Horizontal;
		
		public GradientColorBase()
		{
		}
	}
}
