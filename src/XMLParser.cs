/*
 * Loads convert.xml from the program's folder and answers queries on it. The root's children are
 * scales named by a type attribute, each scale's children are units named by a name attribute, and
 * each unit's child elements hold its offset, ratio and symbol as text. getScale must be called
 * first because it builds the scale table that the other methods use.
 */
using System;

using System.Xml;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.IO;
using System.Globalization;

namespace PocketConverter

{
    public class XmlParser
    {

        private XmlDocument xDoc;
        private  String[] scaleArray;
        private String[] unitArray;
        Hashtable HTunits;
        XmlNodeList unitsNodes;

        public XmlParser()
        {
            // The executing assembly's folder (its Location) is used so that convert.xml is found
            // next to the program.
            string programDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // File.OpenText throws FileNotFoundException before the try below when the file is
            // absent, and that exception reaches the caller.
            XmlTextReader reader = new XmlTextReader(File.OpenText(Path.Combine(programDir, "convert.xml")));
            reader.XmlResolver = null;
            xDoc = new XmlDocument();
            // The reader is closed even when Load throws, such as an XmlException for malformed
            // XML.
            try { xDoc.Load(reader); }
            finally { reader.Close(); }
        }

        public String[] getScale()
        {
           
            XmlNodeList scalesNodes = xDoc.DocumentElement.ChildNodes;
            
            scaleArray = new String[scalesNodes.Count];

            int counter = 0;
            HTunits = new Hashtable();

            foreach (XmlNode scaleNode in scalesNodes)
            {
                XmlAttributeCollection nodeAttrCol = scaleNode.Attributes;
                scaleArray.SetValue(nodeAttrCol["type"].Value,counter);
                // Hashtable.Add throws on a repeated type, so scale types must be unique; the
                // value stored is that scale node's child list.
                HTunits.Add(nodeAttrCol["type"].Value, scaleNode.ChildNodes);
             counter++;
            }

            return scaleArray;
        
        
        }





        /// <summary>
        /// scale must be a type returned by getScale. Otherwise the lookup yields null and
        /// Count throws.
        /// </summary>
        public String[] getUnits(String scale)
        {
            
            unitsNodes = (XmlNodeList)HTunits[scale];
            
            unitArray = new String[unitsNodes.Count];
            int counter = 0;

                   
            foreach (XmlNode unitNode in unitsNodes)
            {
                   
                XmlAttributeCollection nodeAttrCol = unitNode.Attributes;
               
                unitArray.SetValue(nodeAttrCol["name"].Value, counter);
                counter++;
            }
            return unitArray;
        }

        /// <summary>
        /// Finds the first unit child whose name equals unitIn, then returns the text of its first
        /// child whose local name equals valueType; returns an empty string when either one is
        /// absent.
        /// </summary>
        public String getUnitValues(String unitIn, String scale, String valueType)//valuetype is the type of unit value either symbol, ratio or offset
        {
            
            XmlNodeList scaleKids = (XmlNodeList)HTunits[scale];
                     
            foreach (XmlNode scaleKid in scaleKids)
            {
                if (scaleKid.Attributes["name"].Value == unitIn)
                {
                         
                XmlNodeList unitKids = scaleKid.ChildNodes;
                 
                    foreach (XmlNode unitKid in unitKids)
                    {
                               
                        if (unitKid.LocalName == valueType)
                        {
                            return unitKid.InnerText;
                        }
                    }
                }
            }
                    return "";
                

            }


                public String convert(double X, String unitIn, String unitOut, String scale)
                {
                   
                    // The invariant culture means the file's numbers use a dot as decimal
                    // separator on any device locale; an empty value makes Double.Parse throw.
                    Double fromOffset = Double.Parse(getUnitValues(unitIn, scale, "offset"), CultureInfo.InvariantCulture);
                    Double fromRatio = Double.Parse(getUnitValues(unitIn, scale, "ratio"), CultureInfo.InvariantCulture);

                    Double toOffset = Double.Parse(getUnitValues(unitOut, scale, "offset"), CultureInfo.InvariantCulture);
                    Double toRatio = Double.Parse(getUnitValues(unitOut, scale, "ratio"), CultureInfo.InvariantCulture);

                    String Y_symbol = getUnitValues(unitOut, scale, "symbol");

              
                    // Example: X = 100 with source offset 0 and ratio 1, and target ratio 1.8 and
                    // offset 32, gives (100 - 0) / 1 * 1.8 + 32 = 212. A source ratio of 0 yields
                    // Infinity or NaN instead of an exception.
                    double Y = ((X - fromOffset) / fromRatio * toRatio) + toOffset;
                    // "G" gives the general form, so 212 prints as "212", and the symbol follows
                    // after one space.
                    return Y.ToString("G") + " " + Y_symbol;
                }

                }
}
