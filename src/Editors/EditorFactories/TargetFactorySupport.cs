/*
 * Creates, once, the target services that the target editor and the target library editor
 * factories share: an import color converter, import logic, a print contrast rule, a default
 * target generator and a UI factory. Each is exposed through a property that is set only in the
 * constructor.
 */
using ATSIICore;
using ATSIICore.Data;
using ATSIICore.DefaultSettings;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using GenericGUI;
using LibraryUI;
using XRite.ColorMath;
using XRite.Utility;

namespace Editors.EditorFactories
{
    class TargetFactorySupport
    {
        internal TargetFactorySupport(ICurrentSystemCalSpaceType currentSystemCalSpace, IConfigurationSettings configurationSettings, IDBDefaultSettingsDataSource defaultSettings, Shower waitDialog)
        {
            ImportTargetConverter = new ImportTargetColorDataConverter(currentSystemCalSpace, new XRCalSpaceTransform(), waitDialog);
            TargetImportLogic = new TargetImportLogic(configurationSettings);
            // Print contrast is created before the generator so that the generator's target
            // factory and this property hold the same instance.
            ValidPrintContrast = new DefaultValidPrintContrast();
            DefaultTargetGenerator = new DefaultTargetGenerator(new DefaultTargetFactory(defaultSettings, ValidPrintContrast), new TarTolTargetCalculator(1d));
            UIFactory = new UIFactory();
        }

        internal ImportTargetColorDataConverter ImportTargetConverter { get; private set; }
        internal TargetImportLogic TargetImportLogic { get; private set; }
        internal DefaultTargetGenerator DefaultTargetGenerator { get; private set; }
        internal IValidPrintContrast ValidPrintContrast { get; private set; }
        internal UIFactory UIFactory { get; private set; }
    }
}
