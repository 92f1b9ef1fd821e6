using System.Collections.Generic;
using App.DataBagWizard;

namespace App.Editing2
{
	/// <summary>
	/// Data diff settings shared by the wizard pages: the tables to compare and the report options.
	/// </summary>
	internal class ComparisonOptions
	{
		/// <summary>Compare the rows of both databases (both directions).</summary>
		internal bool vP;

		/// <summary>Split the report into one file a table.</summary>
		internal bool vr;

		/// <summary>Style sheet URL of the report.</summary>
		internal string vR;

		/// <summary>Report output file.</summary>
		internal string vv;

		/// <summary>Template file the settings were read from.</summary>
		internal string apr;

		/// <summary>The table pairs to compare.</summary>
		internal List<FilterSet> apR = new List<FilterSet>();
	}
}
