/*
 * Error tab: a tab page with a multiline text box that scrolls vertically, into which Convert
 * writes the exception text through setText.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketConverter
{
    public class Error : System.Windows.Forms.Control
    {
        private System.Windows.Forms.Label lbError;
        private System.Windows.Forms.TextBox tbError;
        public System.Windows.Forms.TabPage tpError;
    
        public Error()
        {
            
            tpError = new TabPage();
            tpError.Text = "Error";

            setUpTextBox();
        }

        public void setUpLabel()
        {
            lbError = new System.Windows.Forms.Label();
            lbError.Location = new Point(0, 0);
            lbError.Size = new Size(tpError.Width, tpError.Height);
            lbError.Parent = tpError;
        }

        public void setUpTextBox()
        {

            tbError = new System.Windows.Forms.TextBox();
            tbError.Size = new System.Drawing.Size();
            tbError.Location = new System.Drawing.Point();
            tbError.ScrollBars = ScrollBars.None; 
            // Bounds sets position and size together, replacing the empty Size and Location
            // assigned just above.
            tbError.Bounds = new Rectangle(8, 8, 215, 100);
        
            tbError.Multiline = true;
            // This later assignment replaces the None set above; with Multiline on, a long
            // exception trace can be scrolled inside the fixed 215 by 100 box.
            tbError.ScrollBars = ScrollBars.Vertical;
 

            
            tbError.Parent = tpError;
        }


        public TabPage getTabPageError()
        {
            return tpError;
        }

        public void setText(String errorIn)
        {
            // Replaces any earlier text instead of appending to it.
            tbError.Text = errorIn;
        }
    }
        
}
