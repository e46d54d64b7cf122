/*
 * Checks that deserializing a legacy ink target file, with no conversion step, yields the expected
 * name, group, patch type, first reflectance and density response.
 */
using ATSIICore.LegacyImport;
using Editors.EditorFactories;
using NUnit.Framework;
using XRite.ColorEnumerations;

namespace IntelliTraxEditors.Tests
{
    [TestFixture]
    public class TestTargetSoapFormatter
    {
        [Test]
        public void TestTargetSerialization()
        {
            string fileName = @"..\..\UnitTestFiles\YELLOW C.tt";

            TargetSerializer<Target, object> serializer =
                new TargetSerializer<Target, object>(
                    EditorFactoryUtility.CreateDefaultTargetImportPreProcessor());
            TargetInk targetInk = (TargetInk)serializer.Deserialize(fileName);

            TargetColor targetColor = targetInk.TargetColor;
            Assert.AreEqual("YELLOW C", targetColor.ColorName);
            Assert.AreEqual("PROCESS INKS", targetColor.ColorGroupName);
            Assert.AreEqual(ColorBar.EPatchType.Density, targetColor.ColorType);
            // Reads the raw arrRefls array on the legacy type, where the converter test calls
            // GetRefls(0) on the converted type; both expect 11.288 within .001.
            Assert.AreEqual(11.288, targetColor.ColorData.arrRefls[0], .001);
            Assert.AreEqual(EDensityResponse.eIntelliTrax, targetInk.TargetColor.DensityResponse);
        }
    }
}
