// Stand-in for Vanara's GlassExtenderProvider (Vanara.Interop.DesktopWindowManager). The real one
// extends the Windows DWM "glass" frame into a form's client area through dwmapi.dll, which does not
// exist under Mono/Linux. There is no glass to extend here, so it keeps the margins it is given and
// draws nothing (the form looks as it would with glass turned off).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Vanara.Interop.DesktopWindowManager
{
    public class GlassExtenderProvider : Component
    {
        private readonly Dictionary<Form, Padding> margins = new Dictionary<Form, Padding>();

        public void SetGlassMargins(Form form, Padding value)
        {
            margins[form] = value;
        }
    }
}
