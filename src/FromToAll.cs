/*
 * Convert All tab: converts the entered value from the selected unit into every other unit of the
 * current scale and lists the results one per line. It owns its own SelectControl, whose panel
 * supplies the scale, value and from-unit inputs. The button's click runs convertAll, which asks
 * that control for each conversion in turn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace PocketConverter
{
    public class FromToAll : System.Windows.Forms.Control
    {
        private System.Windows.Forms.Label lbTo;
        private System.Windows.Forms.TextBox tbTo;
        private System.Windows.Forms.Panel pan;

        private System.Windows.Forms.Button btConvert;
        public  System.Windows.Forms.TabPage tpAll;
        private String[] unitsArray;
        private SelectControl selCon;
 
        public FromToAll()
            
        {
            
            selCon = new SelectControl();
            tpAll = new TabPage();
            tpAll.Text = "Convert All";
            tpAll.Size = new Size(256, 214);

            setUpTextBox();
            setUpLabel();
            setUpButton();
            addSelectPanel();
            
        }


        public void setUpButton()
        {
            btConvert = new System.Windows.Forms.Button();
            btConvert.Text = "Convert!";
            btConvert.Bounds = new Rectangle(8, 110, 60, 20);
            btConvert.Click += new System.EventHandler(btConvert_Click);
            btConvert.Parent = tpAll;
        }

        public void setUpLabel()
        {
            lbTo = new System.Windows.Forms.Label();
            lbTo.Bounds = new Rectangle(8, 135, 150, 20);
            lbTo.Text = "";
            lbTo.Parent = tpAll;
        }

        public void setUpTextBox()
        {
         
            tbTo = new System.Windows.Forms.TextBox();
            tbTo.Size = new System.Drawing.Size();
            tbTo.Location = new System.Drawing.Point();
            tbTo.ScrollBars = ScrollBars.None; // Default value.
            tbTo.Bounds = new Rectangle(8, 145, 215, 100);
            
            tbTo.Multiline = true;
            tbTo.ScrollBars = ScrollBars.Vertical;

            
            
            tbTo.Parent = tpAll;
        }

        public void addSelectPanel()
        {
            pan = selCon.getPanel();
            pan.Parent = tpAll;
       
            unitsArray = selCon.getUnits();
        }
        
        public TabPage getTabPageAll()
        {
            return tpAll;
        }

        private void btConvert_Click(object sender, EventArgs e)
        {
           
            convertAll();
        }

       

        public void convertAll()
        {
            string result = "";
            // Read again on every click because SelectControl assigns a new units array when the
            // scale changes, and this tab registers no scale listener to hear about it.
            unitsArray = selCon.getUnits();

            for (int i = 0; i < unitsArray.Length;i++)
            {
                 // The source unit is skipped. For example, units meter, foot and inch with meter
                 // selected produce two lines, one for foot and one for inch.
                 if(unitsArray[i].ToString() != selCon.getFromUnit())
                 {
                 // Each convert call reads the value box again; when it is empty, the first call
                 // writes "0" back to it, so every later call reads 0.
                 result = result + selCon.convert( unitsArray.GetValue(i).ToString()) +" \r\n";
                 }
            }
            tbTo.Text = result;
        }
        
    }
}
