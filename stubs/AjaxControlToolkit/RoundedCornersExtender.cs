// Stand-in for the AjaxControlToolkit assembly, which no package registry here serves: only the
// RoundedCornersExtender that the page uses. It gives its target control rounded corners of its
// Radius in its BorderColor, with CSS in place of the toolkit's script.
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class RoundedCornersExtender : Control
    {
        private int radius = 5;

        public Color BorderColor { get; set; }
        public int Radius { get { return radius; } set { radius = value; } }
        public string TargetControlID { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            WebControl target = (WebControl)NamingContainer.FindControl(TargetControlID);
            target.Style["border"] = "1px solid " + ColorTranslator.ToHtml(BorderColor);
            target.Style["border-radius"] = Radius + "px";
        }
    }
}
