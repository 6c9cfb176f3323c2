/*
 * Checks that a camera specifier serialises to a well-formed XML element whose attributes read
 * back as the given values. The checks also require that equal inputs give the same text and that
 * a different number changes it.
 */
using System.Xml.Linq;
using Integral.Client.Sources;
using Xunit;

namespace Integral.TD.Client.Tests
{
    public class CameraSpecifierTests
    {
        [Fact]
        public void SpecifierIsAnEscapedXmlElementThatEqualValuesRepeat()
        {
            // The system name holds &, ", < and >. These parse back only if SecurityElement.Escape
            // turned each of them into an entity.
            string specifier = new CameraSpecifier("a&\"<b>", "rec.local", 81, 3).ToString();

            XElement element = XElement.Parse(specifier);
            Assert.Equal("a&\"<b>", (string)element.Attribute("SystemDns"));
            Assert.Equal("rec.local", (string)element.Attribute("RecorderDns"));
            Assert.Equal(81, (int)element.Attribute("Port"));
            Assert.Equal(3, (int)element.Attribute("Number"));
            Assert.Equal(specifier, new CameraSpecifier("a&\"<b>", "rec.local", 81, 3).ToString());
            Assert.NotEqual(specifier, new CameraSpecifier("a&\"<b>", "rec.local", 81, 4).ToString());
        }
    }
}
