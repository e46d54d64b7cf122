/*
 * Holds two helpers shared by the target editor factories. One builds a template target data
 * source from default settings. The other builds the import preprocessor that the target
 * serializers are given.
 */
using ATSIICore;
using ATSIICore.Data.ImportPreprocessor;
using ATSIICore.DefaultSettings;
using ATSIICore.Targets;
using TarTolEditor.Data.ImportPreprocessor;
using XRite.ColorEnumerations;
using XRite.Utility;

namespace Editors.EditorFactories
{
    static class EditorFactoryUtility
    {
        internal static ITargetDataSource CreateTemplateTargetDataSource(IDefaultSettingsDataSource defaultSettingsDataSource, EIllumObs illumObs, EDensityStatus densityStatus, ATSIICore.IValidPrintContrast validPrintContrast)
        {
            var targetDataSourceFactory = new TargetDataSourceFactory();
            // Only the delta E setting is read from the defaults, and the application type comes
            // from the static application options rather than from a parameter. Each call returns
            // a fresh data source.
            var eDeltaECalculation = defaultSettingsDataSource.DefaultDeltaECalculation;
            return targetDataSourceFactory.CreateTemplateTargetDataSource(eDeltaECalculation, illumObs, densityStatus, validPrintContrast, ApplicationOptions.ApplicationType);
        }

        internal static ITargetImportPreProcessor CreateDefaultTargetImportPreProcessor()
        {
            var xmlFactory = new XmlFactory();
            var targetImportBodyProcessor = new TargetImportBodyProcessor();
            var streamFactory = new StreamFactory();
            // One body processor is shared by both scan processors and by the preprocessor itself.
            // Each field searcher is given the field names that its scan processor looks for.
            var colorDataScanProcessor = new ColorDataScanProcessor(targetImportBodyProcessor, new FieldSearcher(new string[] { "m_darrD65Refls", "_colorimetricMeasurementCondition", "_densitometricMeasurementCondition" }));
            var targetColorScanProcessor = new TargetColorScanProcessor(targetImportBodyProcessor, new FieldSearcher(new string[] { "m_standard" }));
            var scanProcessors = new IScanProcessor[] { colorDataScanProcessor, targetColorScanProcessor };

            return new TargetImportPreProcessor(xmlFactory, streamFactory, scanProcessors, targetImportBodyProcessor);
        }
    }
}
