// Stand-in for the Messir.Windows.Forms TabStrip control, which no registry here serves: a tool strip
// of tab buttons, one selected at a time; selecting a tab shows its page and hides the others' pages.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Messir.Windows.Forms
{
    public class TabStrip : ToolStrip
    {
        public TabStrip()
        {
            GripStyle = ToolStripGripStyle.Hidden;
        }

        /// <summary>The tab buttons in the order they stand on the strip.</summary>
        public IList<TabStripButton> Tabs
        {
            get { return Items.OfType<TabStripButton>().ToList(); }
        }
    }

    public class TabStripButton : ToolStripButton
    {
        private bool selected;
        private Control page;

        /// <summary>The control shown while this tab is selected.</summary>
        public Control Page
        {
            get { return page; }
            set
            {
                page = value;
                if (page != null) page.Visible = selected;
            }
        }

        public new bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                Checked = value;
                if (page != null) page.Visible = value;
                if (!value) return;
                var strip = Owner as TabStrip;
                if (strip == null) return;
                foreach (var tab in strip.Tabs)
                    if (tab != this && tab.Selected) tab.Selected = false;
            }
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            Selected = true;
        }
    }
}
