/*
 * Checks the conversions that reading and writing the project rely on: colour strings, angles, the
 * hide-button list and styles read from Default elements. It also covers the limits on volume and
 * field of view, the dropping of incomplete points and hotspots, and the layout descriptions.
 * Static helpers are reached by name through reflection on VRedit. Angle parsing runs on a form
 * instance under a temporarily switched culture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml;
using Xunit;

namespace VRedit.Tests
{
    /// <summary>
    /// The rules that reading and writing the project rest on.
    /// </summary>
    public class RulesTests : FormTest
    {
        /// <summary>
        /// Invokes the method with a null target. Any exception it throws arrives wrapped in a
        /// TargetInvocationException, which is why the colour test inspects InnerException.
        /// </summary>
        private static object Static(string name, params object[] args)
        {
            return typeof(VRedit).GetMethod(name, All).Invoke(null, args);
        }

        [Fact]
        public void ColorsAreSixHexDigitsBothWays()
        {
            Assert.Equal(Color.FromArgb(255, 255, 128, 0), Static("ParseColor", "#ff8000"));
            // Three digits are not expanded and give Transparent.
            Assert.Equal(Color.Transparent, Static("ParseColor", "#fff"));
            // Alpha is dropped on writing: alpha 10 with 1,2,255 gives #0102ff.
            Assert.Equal("#0102ff", Static("ColorToString", Color.FromArgb(10, 1, 2, 255)));
            Assert.Equal("#800080", Static("ColorToString", Static("ParseColor", "800080")));
            Assert.IsType<FormatException>(Assert.ThrowsAny<Exception>(() => Static("ParseColor", "#zz0000")).InnerException);
        }

        [Fact]
        public void AnglesWithASeparatorAreRadians()
        {
            using (VRedit form = new VRedit(new string[0]))
            {
                // A value with a separator is read as radians and cut to whole degrees toward
                // zero. For example, 2.59212 rad is about 148.5 degrees and gives 148, while -1.5
                // rad, about -85.9, gives -85.
                Assert.Equal(148, Call(form, "GetAngleValue", "2.59212"));
                Assert.Equal(-85, Call(form, "GetAngleValue", "-1.5"));
                // Without a separator the value is taken as degrees unchanged.
                Assert.Equal(124, Call(form, "GetAngleValue", "124"));
                // Both separators mean the decimal point, whatever the culture.
                CultureInfo culture = CultureInfo.CurrentCulture;
                try
                {
                    // Under de-DE the decimal separator is a comma, yet a dot still parses.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    Assert.Equal(148, Call(form, "GetAngleValue", "2.59212"));
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    Assert.Equal(148, Call(form, "GetAngleValue", "2,59212"));
                }
                finally
                {
                    // The culture is restored even when an assertion fails, so later tests keep
                    // the original culture.
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void HideButtonListBothWays()
        {
            VRedit.HideButtonList list = new VRedit.HideButtonList { Up = true, ZoomIn = true, AutoRotate = true };
            // True flags are joined by commas without spaces, with AutoRotate written as
            // Autorotate.
            Assert.Equal("Up,ZoomIn,Autorotate", (string)list);
            Assert.Equal("Up,ZoomIn,Autorotate", TypeDescriptor.GetConverter(list).ConvertTo(list, typeof(string)));
            // Reading ignores case and the space after a comma, and writing uses a fixed order
            // rather than the input's.
            VRedit.HideButtonList read = "autorotate, DOWN";
            Assert.Equal("Down,Autorotate", (string)read);
            Assert.Equal("", (string)(VRedit.HideButtonList)"");
        }

        [Fact]
        public void StylesFromVReditConfigKeepTheLastValueAndTheDefaults()
        {
            XmlDocument doc = new XmlDocument();
            // Each Default element is applied in turn, so the later font size 31 wins over 30. The
            // layout name matches regardless of case, and absent attributes keep their defaults.
            doc.LoadXml("<Config xmlns='" + Ns + "'><Settings>" +
                "<Default TitleStyleFontSize='30'/><Default TitleStyleFontSize='31'/>" +
                "<Default PageLayout='pagelayoutmap'/><Default InfoTextColor='#010203'/><Default UseAutoRotateLevel='False'/>" +
                "</Settings></Config>");
            VRedit.Styles styles = doc;
            Assert.Equal(31, styles.TitleStyleFontSize);
            Assert.Equal(VRedit.PageLayoutEnum.PageLayoutMap, styles.PageLayout);
            Assert.Equal(Color.FromArgb(1, 2, 3), styles.InfoTextColor);
            Assert.False(styles.bUseAutoRotateLevel);
            Assert.Equal(70, styles.MapSize);
            Assert.Equal(10, styles.AudioVolume);
        }

        [Fact]
        public void AudioVolumeOutsideOneToHundredThrows()
        {
            VRedit.Styles styles = new VRedit.Styles();
            styles.AudioVolume = 1;
            styles.AudioVolume = 100;
            Assert.Throws<ArgumentOutOfRangeException>(() => styles.AudioVolume = 0);
            Assert.Throws<ArgumentOutOfRangeException>(() => styles.AudioVolume = 101);
            // A rejected value leaves the last accepted one, 100, in place.
            Assert.Equal(100, styles.AudioVolume);
        }

        [Fact]
        public void HfovOf180AndMoreIsIgnored()
        {
            using (VRedit form = Start(Project("<Panorama Name='A' Source='a.jpg' hfov='180' Minhfov='20' Maxhfov='200'/>")))
            {
                Panorama a = Panoramas[0];
                // hfov 180 and Maxhfov 200 are both dropped and read back as 80 and 130, while
                // Minhfov 20 stays.
                Assert.Equal("80 20 130", string.Join(" ", a.hfov, a.Minhfov, a.Maxhfov));
            }
        }

        [Fact]
        public void InvalidPointsAndHotspotsAreDroppedOnLoad()
        {
            // Points lacking Source or Y are dropped, while X 0 and Y 0 are valid. The b.jpg point
            // survives even though its panorama, having no Name, is dropped. A hotspot with only
            // Longitude goes, and so does a Hotspot element in another namespace. Text is read
            // into InfoText.
            string settings = "<Layout Type='Map'><Point X='1' Y='2'/><Point Source='a.jpg' X='3'/><Point Source='b.jpg' X='0' Y='0'/></Layout>" +
                "<Panorama Name='A' Source='a.jpg'><Hotspot Longitude='5'/><Hotspot Text='t'/><Hotspot Link='B'/><x:Hotspot xmlns:x='urn:x' Title='other'/></Panorama>" +
                "<Panorama Source='b.jpg'/>";
            using (VRedit form = Start(Project(settings)))
            {
                Assert.Equal(new[] { "b.jpg 0,0" }, MapPoints(form).Cast<object>().Select(Point));
                Assert.Equal(new[] { "t", "B" }, Panoramas.Single().Hotspots.Select(h => h.InfoText + h.Link));
            }
        }

        [Fact]
        public void PageLayoutShowsAndReadsItsDescription()
        {
            TypeConverter converter = TypeDescriptor.GetProperties(typeof(VRedit.Styles))["PageLayout"].Converter;
            // The property's converter writes the description and reads either the description or
            // the member name. Any other text throws ArgumentException.
            Assert.Equal("Map Layout", converter.ConvertTo(VRedit.PageLayoutEnum.PageLayoutMap, typeof(string)));
            Assert.Equal(VRedit.PageLayoutEnum.PageLayoutVertical, converter.ConvertFrom("Vertical Layout"));
            Assert.Equal(VRedit.PageLayoutEnum.PageLayoutText, converter.ConvertFrom("PageLayoutText"));
            Assert.Throws<ArgumentException>(() => converter.ConvertFrom("Round Layout"));
        }
    }
}
