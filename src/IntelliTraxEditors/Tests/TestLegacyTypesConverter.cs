/*
 * NUnit tests that load legacy target files through a TargetSerializer built with the default
 * import preprocessor and convert them with LegacyTypesConverter. Each test then checks the
 * converted target's name, group, patch type, first reflectance and density response. Setup runs
 * before every test, so each test gets a fresh converter and serializer. File paths are relative
 * to the working directory, two levels up into UnitTestFiles.
 */
using ATSIICore.Data.ImportPreprocessor;
using ATSIICore.LegacyImport;
using Editors.EditorFactories;
using NUnit.Framework;
using XRite.ColorEnumerations;

namespace IntelliTraxEditors.Tests
{
    [TestFixture]
    public class TestLegacyTypesConverter
    {
        private LegacyTypesConverter _converter;
        private TargetSerializer<Target, object> _serializer;

        [SetUp]
        public void Setup()
        {
            _converter = new LegacyTypesConverter();
            ITargetImportPreProcessor preprocessor = EditorFactoryUtility.CreateDefaultTargetImportPreProcessor();
            _serializer = new TargetSerializer<Target, object>(preprocessor);
        }

        [Test]
        public void TestConvertTargetInk()
        {
            string fileName = @"..\..\UnitTestFiles\YELLOW C.tt";

            TargetInk legacyTargetInk = (TargetInk)_serializer.Deserialize(fileName);

            ATSIICore.Targets.Target returnTarget = _converter.ConvertLegacyTargetInk(legacyTargetInk);

            ATSIICore.Targets.TargetColor targetColor = returnTarget.TargetColor;
            Assert.AreEqual("YELLOW C", targetColor.ColorName);
            Assert.AreEqual("PROCESS INKS", targetColor.ColorGroupName);
            Assert.AreEqual(ColorBar.EPatchType.Density, targetColor.ColorType);
            // The .001 tolerance accepts any first reflectance from 11.287 to 11.289.
            Assert.AreEqual(11.288, targetColor.ColorData.GetRefls(0), .001);
            Assert.AreEqual(EDensityResponse.eIntelliTrax, returnTarget.TargetColor.DensityResponse);
        }

        [Test]
        public void TestConvertTargetPaper()
        {
            string fileName = @"..\..\UnitTestFiles\COATED.tt";


            TargetPaper legacyTargetPaper = (TargetPaper)_serializer.Deserialize(fileName);

            ATSIICore.Targets.TargetPaper returnTargetPaper = _converter.ConvertLegacyTargetPaper(legacyTargetPaper);

            // The converted paper is cast to ATSIICore.Targets.Target to reach TargetColor, so
            // TargetPaper must be assignable to Target or this cast throws.
            ATSIICore.Targets.TargetColor targetColor = ((ATSIICore.Targets.Target)returnTargetPaper).TargetColor;
            Assert.AreEqual("COATED", targetColor.ColorName);
            Assert.AreEqual("PAPER TYPES", targetColor.ColorGroupName);
            Assert.AreEqual(ColorBar.EPatchType.PaperInfo, targetColor.ColorType);
            Assert.AreEqual(20.937, targetColor.ColorData.GetRefls(0), .001);
            // The paper file expects eUnknown while the ink file expects eIntelliTrax, so the
            // conversion is checked to carry a different density response for each input.
            Assert.AreEqual(EDensityResponse.eUnknown, ((ATSIICore.Targets.Target)returnTargetPaper).TargetColor.DensityResponse);
        }
    }
}
