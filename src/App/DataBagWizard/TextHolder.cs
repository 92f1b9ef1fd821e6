/*
 * Holds three mutable public string fields, each null until a caller assigns it.
 */
using System.IO.Compression;
using System.Windows.Forms;
using ScintillaNET;
namespace App.DataBagWizard{
    public class TextHolder{
        public string FirstValue;
        public string SecondValue;
        public string ThirdValue;
    }
}
