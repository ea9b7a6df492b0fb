/*
 * Builds the About tab: a tab page with two labels, one holding fixed program and contact text and
 * one showing the version read from the running assembly. The constructor runs getVersion before
 * setUpLabel because the version label's text is put together from the fields that getVersion
 * fills.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Drawing;

namespace PocketConverter
{
    public class About : System.Windows.Forms.Control
    {
        private System.Windows.Forms.Label lbAbout;
        private System.Windows.Forms.Label lbVersion;
        public TabPage tpAbout;
        string versionMajor, versionMinor, versionBuild;


        public About()
        {
            tpAbout = new TabPage();
            tpAbout.Text = "About";

            // Must come before setUpLabel; otherwise the version fields are still null, which
            // string concatenation treats as empty, and the label would read "V:." with an empty
            // build.
            getVersion();


            setUpLabel();

        }


        public void setUpLabel()
        {
            lbAbout = new System.Windows.Forms.Label();
            lbVersion = new System.Windows.Forms.Label();

          
            lbAbout.Bounds = new Rectangle(8, 8, 200, 200);
            lbVersion.Bounds = new Rectangle(8, 210, 200, 200);
      
            lbAbout.Text = "PConvert \r\nCreated by Alex Doe, Sam Roe and Kim Poe \r\nemail contact@converter.example \r\nhttp://converter.example";
            lbVersion.Text = "V:" + versionMajor + "." + versionMinor + "\r\n" + "Build: " + versionBuild;
          
            lbAbout.Parent = tpAbout;
            lbVersion.Parent = tpAbout;
            
        }

        public void getVersion()
        {
            String assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            String[] ver = assemblyVersion.Split('.');

            for (int i = 0; i <= 3; i++)
            {
                if (i == 0)
                {
                    versionMajor = ver[i];

                }
                else if (i == 1)
                {
                    versionMinor = ver[i];
                }
                else if (i == 2)
                {
                    versionBuild = ver[i];
                }
            }
        }
        

        public TabPage getTabPageAbout()
        {
            return tpAbout;
        }


    }
}
