using System;
using System.Windows.Forms;

using System.Drawing;


namespace PocketConverter
{
    /// <summary>
    /// "Single Convert" tab. It converts to one target unit picked in cbTo and listens to its
    /// SelectControl so that cbTo follows the chosen scale.
    /// </summary>
    public class FromToSingle : System.Windows.Forms.Control, ScaleChangeListener
    {
        private System.Windows.Forms.Label lbTo;
        private System.Windows.Forms.ComboBox cbTo;
        private System.Windows.Forms.TextBox tbTo;
       
        private System.Windows.Forms.Button btConvert;
        public TabPage tpSingle;
        
        String[] unitsArray;
        Panel pan;

        private SelectControl selCon;
      
  



        public FromToSingle()
        {
            selCon = new SelectControl();
            // Registered so that later scale changes can refill cbTo through ScaleChanged.
            selCon.addScaleChangeListener(this);
            
            tpSingle = new TabPage();
            tpSingle.Text = "Single Convert";


            cbTo = new System.Windows.Forms.ComboBox();

            cbTo.Text = "CB";
            cbTo.Bounds = new Rectangle(8, 140, 215, 20);
       
            lbTo = new System.Windows.Forms.Label();

            lbTo.Text = "To";
            lbTo.Bounds = new Rectangle(8, 110, 30, 20);
     
            tbTo = new System.Windows.Forms.TextBox();
         
            tbTo.ReadOnly = true;
            tbTo.Bounds = new Rectangle(8, 170, 110, 20);
 
            btConvert = new System.Windows.Forms.Button();

            btConvert.Text = "Convert!";
            btConvert.Location = new System.Drawing.Point(125, 170);
            btConvert.Click += new System.EventHandler(btConvert_Click);


            tpSingle.Controls.Add(this.lbTo);
            tpSingle.Controls.Add(this.cbTo);
            tpSingle.Controls.Add(this.tbTo);
            tpSingle.Controls.Add(this.btConvert);


            // This must precede loadUnits because it sets the unitsArray that loadUnits reads. A
            // null array would throw inside loadUnits, the exception would be swallowed, and cbTo
            // would be left empty.
            addSelectPanel();
            // SelectControl picks its first scale before it wires its change event, so no
            // ScaleChanged arrives at construction. cbTo has to be filled here.
            loadUnits(); 
        }

        


        public void addSelectPanel()
        {
            pan = selCon.getPanel();
            pan.Parent = tpSingle;
            
            unitsArray = selCon.getUnits();
        }



        public TabPage getTabPageSingle()
        {
            return tpSingle;
        }


       /// <summary>
       /// Adds every unit of the current scale and shows the first as the default. Any exception is
       /// swallowed, leaving whatever items were added so far.
       /// </summary>
       public void loadUnits()
        {
            try{
            for (int i = 0; i < unitsArray.Length; i++)
            {
                cbTo.Items.Add(unitsArray.GetValue(i).ToString());
                if (i == 0)
                {
                    cbTo.Text = unitsArray.GetValue(i).ToString();
                }
            }
            }
            catch{}
        }

//////////Events///////////////////////////////////////////////////////////////////////////////////////////////////////



        private void btConvert_Click(object sender, EventArgs e)
        {
           // Any exception from the conversion, such as a unit whose offset or ratio is missing,
           // clears the result, so the previous one is not shown as its answer.
           try{ tbTo.Text = selCon.convert(cbTo.Text);
           }
            catch{ tbTo.Text = ""; }
        }

        /// <summary>
        /// clears combobox of units so that new ones can be put in 
        /// </summary>
        public void clearUnits()
        {
            cbTo.Items.Clear(); 
        }


        /// <summary>
        /// this is called when the listener interace realises that the combobox has been changed
        /// so that the combobox can be repopulated with the new units, i left methods here rather
        /// than just reading the interface for clarity.
        /// </summary>
        public void ScaleChanged()
        {
            clearUnits();
            // SelectControl reloads its own units before notifying listeners, so this already
            // returns the new scale's units.
            unitsArray = selCon.getUnits();
             loadUnits();
        }
    }



    
}
