/*
 * Drives the converter's tab pages as a user would: it builds each page, finds controls by type
 * and position, sets text or selection, clicks the button and checks the text produced. Conversion
 * data is read from convert.xml beside the assembly. One test deletes and corrupts that file, and
 * another changes the thread culture; each restores what it changed in a finally block, so later
 * tests still see the original file and culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PocketConverter.Tests
{
    public class ConverterTests
    {
        // The tab's own controls, and those of the SelectControl panel placed on it.
        static T[] Own<T>(TabPage page) { return page.Controls.OfType<T>().ToArray(); }
        /// <summary>
        /// Panel looks inside the first Panel on the tab. Both helpers return controls in Controls
        /// order, so every index in these tests depends on the order in which the page adds its
        /// controls.
        /// </summary>
        static T[] Panel<T>(TabPage page) { return Own<Panel>(page)[0].Controls.OfType<T>().ToArray(); }

        [Fact]
        public void SingleConvertGivesValueAndSymbol()
        {
            TabPage page = new FromToSingle().getTabPageSingle();
            Panel<TextBox>(page)[0].Text = "100";
            Own<ComboBox>(page)[0].SelectedIndex = 1;
            Own<Button>(page)[0].PerformClick();
            // 100 with the target at index 1 gives 212, so index 1 of the To list is Fahrenheit.
            Assert.Equal("212 F", Own<TextBox>(page)[0].Text);

            // A unit the scale lacks has no ratio or offset: the previous result is cleared.
            Own<ComboBox>(page)[0].Text = "Furlong";
            Own<Button>(page)[0].PerformClick();
            Assert.Equal("", Own<TextBox>(page)[0].Text);

            // Under a comma-decimal culture the file's "1.8" is still read as 1.8.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // A culture that uses a comma decimal separator would misread "1.8" if the file were
            // parsed with the current culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Own<ComboBox>(page)[0].Text = "Fahrenheit";
                Own<Button>(page)[0].PerformClick();
                Assert.Equal("212 F", Own<TextBox>(page)[0].Text);
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ConvertAllGivesEveryOtherUnit()
        {
            TabPage page = new FromToAll().getTabPageAll();
            Panel<TextBox>(page)[0].Text = "100";
            Own<Button>(page)[0].PerformClick();
            // Each line is value, space, symbol, space and CRLF for every unit except the From
            // unit.
            Assert.Equal("212 F \r\n373.15 K \r\n", Own<TextBox>(page)[0].Text);
        }

        [Fact]
        public void ScaleChangeRefillsBothUnitLists()
        {
            TabPage page = new FromToSingle().getTabPageSingle();
            // Choosing the second scale refills both the From list in the panel and the To list on
            // the tab with the same units.
            Panel<ComboBox>(page)[0].SelectedIndex = 1;
            string[] length = { "Metre", "Centimetre", "Inch" };
            Assert.Equal(length, Panel<ComboBox>(page)[1].Items.Cast<string>());
            Assert.Equal(length, Own<ComboBox>(page)[0].Items.Cast<string>());

            Panel<TextBox>(page)[0].Text = "2";
            Own<ComboBox>(page)[0].SelectedIndex = 1;
            Own<Button>(page)[0].PerformClick();
            // 2 Metre becomes 200 cm, so Centimetre sits at index 1 after the refill.
            Assert.Equal("200 cm", Own<TextBox>(page)[0].Text);
        }

        [Fact]
        public void EmptyValueUsesZeroAndBadValueIsReported()
        {
            TabPage page = new FromToSingle().getTabPageSingle();
            TextBox value = Panel<TextBox>(page)[0];
            Label message = Panel<Label>(page)[1];
            Own<Button>(page)[0].PerformClick();
            // An empty value is written back into the box as "0", and the conversion still runs.
            Assert.Equal("0", value.Text);
            Assert.Equal("No \"From\" Value, using 0", message.Text);
            Assert.Equal("0 C", Own<TextBox>(page)[0].Text);

            value.Text = "abc";
            Own<Button>(page)[0].PerformClick();
            Assert.Equal("Please Enter Numeric Value", message.Text);
        }

        [Fact]
        public void MissingOrMalformedFileThrowsWhatConvertMatches()
        {
            // The file is saved first because both constructors read it, and the finally block
            // puts it back.
            string file = Path.Combine(Path.GetDirectoryName(typeof(XmlParser).Assembly.Location), "convert.xml");
            string saved = File.ReadAllText(file);
            try
            {
                File.Delete(file);
                Exception missing = Assert.ThrowsAny<Exception>(() => new FromToSingle());
                // ThrowsAny also accepts derived types, so comparing the type name pins the exact
                // exception type.
                Assert.Equal("System.IO.FileNotFoundException", missing.GetType().ToString());

                File.WriteAllText(file, "<scales><scale type=\"T\">");
                Exception malformed = Assert.ThrowsAny<Exception>(() => new FromToAll());
                Assert.Equal("System.Xml.XmlException", malformed.GetType().ToString());
            }
            finally
            {
                File.WriteAllText(file, saved);
            }
        }

        [Fact]
        public void AboutShowsAssemblyVersion()
        {
            Version v = typeof(About).Assembly.GetName().Version;
            Label version = Own<Label>(new About().getTabPageAbout())[1];
            // Only Major, Minor and Build appear, and Revision is left out.
            Assert.Equal("V:" + v.Major + "." + v.Minor + "\r\nBuild: " + v.Build, version.Text);
        }

        [Fact]
        public void ConvertBetweenTwoOffsetUnits()
        {
            XmlParser parser = new XmlParser();
            parser.getScale();
            // 212 F and 373.15 K are both 100 C, so this result holds only if the offsets of both
            // units are applied, not just their ratios.
            Assert.Equal("373.15 K", parser.convert(212, "Fahrenheit", "Kelvin", "Temperature"));
        }
    }
}
