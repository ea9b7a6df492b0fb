/*
 * Main window: a form whose tab control holds the Single Convert, Convert All and About tabs, with
 * an Error tab in place of the two conversion tabs when building them throws. The time spent in
 * InitializeComponent is measured and shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Microsoft.WindowsCE.Forms;
using System.Xml;


namespace PocketConverter
{
    public class Convert : System.Windows.Forms.Form
    {
       private System.Windows.Forms.TabControl tabCon;
       public InputPanel input;
       
      
       


        public Convert() 
        {
            int timestart=Environment.TickCount;

            input = new InputPanel();


            this.Menu = new System.Windows.Forms.MainMenu();
           

            this.ControlBox = true;
            this.MinimizeBox = false;
      
           

   
            
            InitializeComponent();
            
            int timestop = Environment.TickCount;

            // Environment.TickCount counts milliseconds, so this difference is the startup time in
            // ms.
            int loadTime = timestop - timestart;


            MessageBox.Show("Load time: " + loadTime + "ms");
            
            
        }

       protected override void Dispose( bool disposing )
        {
             base.Dispose( disposing );
        }

        /// <summary>
        /// Both conversion tabs are parented only after both constructors return, so a throw from
        /// either one (each reads convert.xml) leaves only the Error tab and About, which is added
        /// last in both cases.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCon = new System.Windows.Forms.TabControl();
            //
            // tabCon
            //
            this.tabCon.Size = ClientSize;
                 
            About about = new About();

            try
            {

                FromToSingle single = new FromToSingle();
                FromToAll all = new FromToAll();
                
                single.getTabPageSingle().Parent = this.tabCon;
                all.getTabPageAll().Parent = this.tabCon;
            }


            catch (Exception e)
            {

                Error error = new Error();
                this.tabCon.Controls.Add(error.getTabPageError());

  
                if (e.GetType().ToString() == "System.IO.FileNotFoundException")
                {
                    error.setText("convert.xml was not found\r\n " + e.ToString());
                }
                else if (e.GetType().ToString() == "System.Xml.XmlException")
                {
                    error.setText("convert.xml contains missformed XML \r\n " + e.ToString());
                }
                else
                {
                    error.setText(e.ToString());
                }
            }



            about.getTabPageAbout().Parent = this.tabCon;
 


            this.tabCon.Parent = this;
            
        }

      
        static void Main()
        {
            
           
                Application.Run(new Convert());
            
                Application.Exit();
            
        }

    }
}
