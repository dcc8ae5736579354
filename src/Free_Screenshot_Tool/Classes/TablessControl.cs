using System.Drawing;
using System.Windows.Forms;

namespace Free_Screenshot_Tool.Classes
{
    /// <summary>
    /// A TabControl without its row of tabs: its pages fill the whole control and are switched from code.
    /// </summary>
    public class TablessControl : TabControl
    {
        public override Rectangle DisplayRectangle
        {
            get { return ClientRectangle; }
        }
    }
}
