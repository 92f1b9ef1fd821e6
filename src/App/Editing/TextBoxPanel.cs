/*
 * A panel that hosts one text box, which is added only when InitializeControls is called; both of
 * its checks accept any input.
 */
using System.Windows.Forms;


namespace App.Editing {
    class TextBoxPanel : Panel {
        TextBox textBox = new TextBox();
        public void InitializeControls() {
            this.Controls.Add( this.textBox );
        }
        public bool IsValidName( string name )
        {
            return true;
        }
        public bool IsValidValue( string value )
        {
            return true;
        }
    }

}
