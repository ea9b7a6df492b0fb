/*
 * Input panel used by both conversion tabs: a scale combo box, a value text box, a from-unit combo
 * box and an error label, all filled from convert.xml through an XmlParser. Choosing a scale
 * reloads the from-unit list and the units array, then notifies the registered
 * ScaleChangeListeners. convert reads the value, the from-unit and the scale directly from the
 * controls and passes them, with the caller's target unit, to the parser. Each instance creates
 * its own XmlParser, so each tab loads the file on its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace PocketConverter
{
    public class SelectControl : System.Windows.Forms.Control
    {
        private System.Windows.Forms.Label lbFrom;
        private System.Windows.Forms.Label lbError;

        private System.Windows.Forms.ComboBox cbScale;
        private System.Windows.Forms.ComboBox cbFrom;
        private System.Windows.Forms.TextBox tbFrom;
        private Panel panel;
        
        private String[] scaleArray;
        private String[] unitsArray;
        private XmlParser xPar;

        
        /// <summary>
        /// ScaleChangeListener objects, called in the order they were added.
        /// </summary>
        ArrayList listeners = new ArrayList();
       



        public SelectControl()
        {
            panel = new Panel();
            panel.Bounds = new System.Drawing.Rectangle(0,0,225,300);
            panel.Left = 0;
           
            // The controls are created before the parser is used because setUpScale and setUpUnits
            // write into them, including the error label.
            setUpLabels();
            setUpTextBox();
            setUpComboBox();

            xPar = new XmlParser();

            // getScale must run before setUpUnits because it builds the table from scale type to
            // unit nodes that getUnits looks up.
            scaleArray = xPar.getScale();

            setUpScale();
            setUpUnits();

            // Subscribed after the initial fill, so the first scale selection notifies no one. It
            // is also subscribed after cbScale_ReloadUnits, so that handler reloads the units
            // before listeners are called.
            cbScale.SelectedIndexChanged += new System.EventHandler(this.cbScale_SelectedIndexChanged);

        }


        public Panel getPanel()
        {
            return panel;
        }

        
        public String[] getUnits()
        {
            // Returns the field itself, not a copy; setUpUnits assigns a new array on each scale
            // change, so a reference taken earlier still holds the old scale's units.
            return unitsArray;
        }

        public String getFromUnit()
        {
            return cbFrom.Text;

        }


        public void setUpLabels()
        {
            lbFrom = new System.Windows.Forms.Label();
            lbFrom.Location = new System.Drawing.Point(8, 40);
            lbFrom.Size = new System.Drawing.Size(80, 20);
            lbFrom.Text = "Convert From:";
            lbFrom.TextAlign = ContentAlignment.MiddleLeft;

            
            lbError = new System.Windows.Forms.Label();
            lbError.Location = new System.Drawing.Point(8, 90);
            lbError.Size = new System.Drawing.Size(200, 20);
            panel.Controls.Add(lbFrom);
            panel.Controls.Add(lbError);

        }

        public void setUpTextBox()
        {
        
                tbFrom = new System.Windows.Forms.TextBox();
                tbFrom.Location = new System.Drawing.Point(88, 40);
                tbFrom.Size = new System.Drawing.Size(110, 20);
                tbFrom.Text = "";
                panel.Controls.Add(tbFrom);
                
          
        }

        public void setUpComboBox()
        {
            this.cbScale = new System.Windows.Forms.ComboBox();
            this.cbFrom = new System.Windows.Forms.ComboBox();


            this.cbScale.Bounds = new Rectangle(8, 8, 215, 20);
            this.cbScale.SelectedIndexChanged += new System.EventHandler(cbScale_ReloadUnits);
            
            this.panel.Controls.Add(this.cbScale);
       

            
            this.cbFrom.Bounds = new Rectangle(8, 64, 215, 20);
            this.panel.Controls.Add(this.cbFrom);
            
          
           
        }


        public void setUpScale()
        {
          try{
            for (int i = 0; i < scaleArray.Length; i++)
            {
               
                
                this.cbScale.Items.Add(scaleArray.GetValue(i).ToString());
           
                if (i == 0)
                    cbScale.Text = scaleArray.GetValue(i).ToString();
       
                
            }
        }
          catch
          {
              // An exception while filling the scale list keeps the items already added and shows
              // this message.
              lbError.Text = "XML file load error";
          }
          
        }

        public void setUpUnits()
        {
            clearUnits();

            // Empty when no scale was loaded; the unit list then stays cleared and unitsArray
            // keeps its previous value, which is null at startup.
            if (cbScale.Text != "")
            {
                unitsArray = xPar.getUnits(cbScale.Text);

                try{
                for (int i = 0; i < unitsArray.Length; i++)
                {
                    cbFrom.Items.Add(unitsArray.GetValue(i).ToString());

                    if (i == 0)
                        cbFrom.Text = unitsArray.GetValue(i).ToString();
                }
                }
                catch { lbError.Text = "XML file load error"; }

            }


        }




        public void clearLbError()
        {
            lbError.Text = "";
        }

        /// <summary>
        /// Never throws on bad input. Empty text gives 0 and writes "0" back to the box with a
        /// notice, and text that Double.Parse rejects under the current culture gives 0 with a
        /// prompt. For example, "abc" returns 0 and shows "Please Enter Numeric Value".
        /// </summary>
        public double getInValue()
        {
            Double val = 0;

           if (tbFrom.Text != "")
            {
                try
                {
                    val = Double.Parse(tbFrom.Text);
                }
                catch (Exception)
                {
                    clearLbError();
                    lbError.Text = "Please Enter Numeric Value";
                }
            }
            else
            {
                lbError.Text = "No \"From\" Value, using 0";
                tbFrom.Text = "0";
                val = 0;
            }
            return val;
        }

        public String convert(String unitTo)
        {
            // Uses the from-unit and scale currently shown in the combo boxes; the value is read
            // first, so its messages appear even if the parser then throws.
            return xPar.convert(getInValue(), cbFrom.Text, unitTo, cbScale.Text);
        }






        //Events
        private void cbScale_ReloadUnits(object sender, EventArgs e)
        {
          

            // Clearing the label here stops a message left from the previous scale from staying on
            // screen.
            clearLbError();
      

            clearUnits();
            setUpUnits();
        }

        public void clearUnits()
        {
            cbFrom.Items.Clear();
        }


        public void addScaleChangeListener(ScaleChangeListener l)
        {  
            // Duplicates are not checked, so a listener added twice is called twice.
            listeners.Add(l); 
        }

        private void cbScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ScaleChangeListener listener in listeners)
            {   
            listener.ScaleChanged();
            }
        }

    }
}
