/*
 * Defines a plain record whose public fields are read and written directly, with no validation.
 */
namespace App.DataBagWizard
{
    using ScintillaNET;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Resources;
    using System.Windows.Forms;
    using System.Xml.Schema;

    public class ContentItem
    {
        public string Title;
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        public int Priority;
        public bool IsEnabled;
        public string Description;
        public string Summary;
    }
}
