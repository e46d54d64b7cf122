/*
 * Starts the editors application and runs it until the main form closes. The constructor, called
 * from Main, loads INI-backed options and cal-space settings and shows a splash screen. It then
 * runs the application loader, wires instrument-connection objects for the current application
 * type, builds every editor plus the controller, and blocks in Application.Run. Fields are set by
 * one initialization step and read by later ones, so InitializeApplicationSpecificItems must run
 * before InitializeEditorsController. Several Capricorn fields are filled only on the COLORMUNKI
 * path and stay null otherwise. Errors end in a message box, and the finally block turns off
 * logging and releases any connected devices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.CalibrationCheck;
using ATSIICore.Calibration;
using ATSIICore.Connection;
using ATSIICore.Connection.Exact;
using ATSIICore.Connection.Handheld;
using ATSIICore.Connection.Instrument;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Jobs;
using ATSIICore.Library;
using ATSIICore.ColorLibrary;
using ATSIICore.DefaultSettings;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;
using ATSIICore.Icons;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;
using ColorBar;
using Editors.EditorFactories;
using GenericGUI;
using Handheld;
using IntelliTraxEditors;
using IntelliTraxEditors.Resources;
using IntelliTraxEditors.UI;
using JobData;
using JobTypeLibrary;
using PantoneLIVE;
using PressLibrary.Data;
using XRite.ColorEnumerations;
using XRite.Help.UI;
using XRite.Localization;
using XRite.UI.Scalable;
using XRite.UI.Scalable.Form;
using XRite.UI.TigerStudio;
using XRite.Utility;
using XRite.Utility.Application;
using XRite.Utility.Diagnostics;
using XRite.Utility.IniFile;
using XRite.Utility.Logging;
using XRite.Utility.Timers;
using XRite.Utility.XML;

namespace Editors
{
	/// <summary>
	/// All the work happens inside the constructor; Main creates an instance without keeping it,
	/// and the process ends once the constructor returns.
	/// </summary>
	public class IntelliTraxEditorMain
	{
		private readonly ApplicationLoader _appLoader;
		
		/// <summary>
		/// Assigned only by InitializeEasyTraxItems, which is why the constructor's finally block
		/// checks it for null before disconnecting.
		/// </summary>
		private IIntelliTraxConnectionModel _capricornConnection;

		/// <summary>
		/// One container is shared by the wizard model and the editor factories. It is created by
		/// the COLORMUNKI set-up, or else lazily by InitializeEditorsController.
		/// </summary>
		private LibraryCreatorLauncherContainer _libraryCreatorLauncherContainer;

		/// <summary>
		/// Set only on the COLORMUNKI path, where it also becomes _handheldConnectionStatus; on the
		/// other paths the target editor factory receives null here.
		/// </summary>
		private CapricornConnectionCreator _capricornConnectionCreator;
		/// <summary>
		/// DoNothingEditorsWizardLauncher for INTELLITRAX and ZONE_CONTROL, a working
		/// EditorsWizardLauncher for COLORMUNKI.
		/// </summary>
		private IEditorsWizardLauncher _editorsWizardLauncher;
		/// <summary>
		/// Station buttons for spot and paper measurement; only built on the COLORMUNKI path, so it
		/// stays null for the target editor factory otherwise.
		/// </summary>
		private GenericStationButtonReceiverContainer _capricornStationButtonReceiverContainer;
		/// <summary>
		/// Only built on the COLORMUNKI path; it is also handed to the Capricorn connection model
		/// and to the target editor factory.
		/// </summary>
		private MeasureCapricornPaperInfoLauncher _measureCapricornPaperInfoLauncher;

		/// <summary>
		/// HandheldConnectionLauncher for INTELLITRAX and ZONE_CONTROL,
		/// CapricornHandheldConnectionLauncher for COLORMUNKI; passed on to the editor controller.
		/// </summary>
		private IHandheldConnectionLauncher _handheldConnectionLauncher;
		/// <summary>
		/// The HandheldDeviceManager singleton on INTELLITRAX and ZONE_CONTROL, the Capricorn
		/// connection creator on COLORMUNKI.
		/// </summary>
		private IHandheldConnectionStatus _handheldConnectionStatus;

		private readonly InstrumentOptions _instrumentOptions;
		private readonly ATS2IniFile _ats2IniFile;
		private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;
		
		private readonly IConfigurationSettings _configurationSettings;
		private readonly bool _isBelreroApplication;
		private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpaceType;
        /// <summary>
        /// Wraps its own DefaultSystemCalSpaceType, built from the same options as
        /// _defaultSystemCalSpaceType; it goes to the handheld manager and to the colour bar and
        /// target editors.
        /// </summary>
        private readonly EditorsCurrentSystemCalSpaceType _currentSystemCalSpaceHolder;
		private readonly FileLocationHelper _fileLocationHelper;
	    private readonly INIFileFactory _iniFileFactory;
	    private readonly EditorsCurrentMeasurementConditionHolder _currentMeasurementConditionHolder;
        /// <summary>
        /// Passed to ApplicationLoader as the application's name.
        /// </summary>
        private const string AppName = "Editors";
		/// <summary>
		/// Runs the whole application lifetime. Early returns happen when loading fails or a
		/// start-up message is declined, and the finally block still runs its cleanup in those
		/// cases.
		/// </summary>
		public IntelliTraxEditorMain(CommandLineParser commandLineParser)
		{
			try
			{
                // Set first, before any form below is created.
                ScreenResolution.TargetScreenWidth = 1920;
                ScreenResolution.TargetScreenHeight = 1080;

                EApplicationType applicationType = new ApplicationTypeModel().ApplicationType;
                // Called before any INI file, device or form set-up below.
                UniqueAppEnforcer.BringOtherToFrontAndExitIfNotUnique();

			    var auiUtility = new AUIUtility(new BelreroApplicationLevel(), applicationType);
				// This flag later selects file locations, the splash screen settings, the help
				// shower and the handheld connection constructors.
				_isBelreroApplication = auiUtility.IsBelreroApplication();
                _configurationSettings = ConfigurationSettingsFactory.GetConfigurationSettings(applicationType);
                // Everything read from INI files below goes through _iniFileFactory, which is
                // built on this helper. The helper has to exist before the INI objects, and those
                // must exist before the cal-space setup.
                _fileLocationHelper = new FileLocationHelper(_isBelreroApplication, applicationType, _configurationSettings.IsDensityOnly());
			    _iniFileFactory = new INIFileFactory(_fileLocationHelper);
			    _ats2IniFile = new ATS2IniFile(_iniFileFactory);
			    _instrumentOptions = new InstrumentOptions(_iniFileFactory);
			    _pressToolOptionsFromINIFile = new PressToolOptionsFromIniFile(_iniFileFactory);

				// This method must be called when the instrument options are initialized
				// because its behavior relies on the instrument options.
				CalSpaceTypeUtility.SetSpectroEyeEnabled
				(
					_instrumentOptions.GetHandheldModel() == EHandheldType.BELRERO_DUAL_INSTRUMENT
				);
				// COLORMUNKI counts as a Capricorn case here, matching
				// InitializeApplicationSpecificItems, which builds the Capricorn objects for that
				// type.
				CalSpaceTypeUtility.SetIsCapricornOrZoneControl
				(
					applicationType == EApplicationType.COLORMUNKI 
					|| applicationType == EApplicationType.ZONE_CONTROL
				);

                // Used by the EasyTrax wizard, the paper-info model and the project template
                // editor.
                _defaultSystemCalSpaceType = new DefaultSystemCalSpaceType(_pressToolOptionsFromINIFile, _instrumentOptions, applicationType);
                _currentSystemCalSpaceHolder = new EditorsCurrentSystemCalSpaceType(new DefaultSystemCalSpaceType(_pressToolOptionsFromINIFile, _instrumentOptions, applicationType));
			    _currentMeasurementConditionHolder = new EditorsCurrentMeasurementConditionHolder(_instrumentOptions, _pressToolOptionsFromINIFile);
				
			    // Needs _ats2IniFile, and it runs before the splash screen and the resource
			    // strings below are used.
			    ATSIIAppsHelper.LoadCultureSettings(_ats2IniFile);
                ATSIIAppsHelper.SetInstrumentOptions(_instrumentOptions);
				

				// The splash screen is always created, even when the command line hides it,
				// because the loader and the progress text updates below use it either way.
				var splashScreen = new FrmSplashScreen
				{
                    Icon = new IconFactory().GetEditorsIcon()
				};

			    // The singleton gets its options and cal-space holder before
			    // InitializeApplicationSpecificItems and its own Initialize call further down.
			    HandheldDeviceManager.GetInstance().SetInstrumentOptions(_instrumentOptions);
				HandheldDeviceManager.GetInstance().SetCurrentSystemHolders(_currentSystemCalSpaceHolder);

				if (commandLineParser.DisplaySplashScreen())
				{
					splashScreen.ShowSplashScreen(new SplashScreenSettings(auiUtility.IsBelreroApplication(), applicationType, _configurationSettings.IsDensityOnly()));
				}

				// The loader is first bound to the splash screen and later switched to the main
				// form.
				_appLoader = new ApplicationLoader(AppName, _iniFileFactory, _ats2IniFile, _fileLocationHelper);
				_appLoader.SetForm(splashScreen);

				//Based off of the user's preferences and privileges, login to the license files and report any errors, setup start up process
				if (!_appLoader.Load(GetType(), commandLineParser.DisplayAUINagScreen(), commandLineParser.GetPassword(), splashScreen, auiUtility.IsBelreroApplication(), applicationType))
				{
					// Returning here skips the editors entirely. The finally block still runs and
					// Main then ends, so the process exits.
					return;
				}

				splashScreen.CurrentItemLoading = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Handheld");

				// Runs before ILLUMOBS and EDENSITYSTATUS are read further down.
				ATSIIAppsHelper.UpdateATSIIConst();
				splashScreen.CurrentItemLoading = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Editors Library");

				var frmEditors = new Editors.View.FrmEditorsView();
			    // Shows or hides the form's handheld controls according to
			    // HandheldDeviceManager.IsHandheldEnabled.
			    InitializeHandheld(frmEditors);

				// Like the load check above, a false result ends start-up before the editors are
				// built.
				if (!_appLoader.DisplaySystemConfigurationMessage(applicationType))
				{
					return;
				}

                if (!_appLoader.DisplayEnableXRGAMessage(_pressToolOptionsFromINIFile))
                {
                    return;
                }

				frmEditors.SetAboutBox(ATSIIAppsHelper.CreateAboutBox(GetType(), applicationType));
				// From here on the loader works against the main editors form instead of the
				// splash screen.
				_appLoader.SetForm(frmEditors);


				// Read once and passed to both the application-specific and the editor set-up, so
				// every editor and data source sees the same illuminant/observer and density
				// status.
				var illumObs = ATSIIConstants.ILLUMOBS;
				var densityStatus = ATSIIConstants.EDENSITYSTATUS;

				// Fills the connection, launcher and wizard fields for the current application
				// type. This happens before the manager's Initialize call, so
				// HandheldDeviceFactory already has its Aries connection on INTELLITRAX and
				// ZONE_CONTROL.
				InitializeApplicationSpecificItems(illumObs, densityStatus, frmEditors, auiUtility);
				HandheldDeviceManager.GetInstance().Initialize();

				splashScreen.CurrentItemLoading = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("CheckingPantoneLIVEStatus");
				// The template colour data source is always created for COLORMUNKI, whatever the
				// running application type is.
				var colorDataSource = new ColorDataSourceFactory().CreateTemplateColorDataSource(illumObs, densityStatus, EApplicationType.COLORMUNKI);
				var plSubscriptions = new PLSubscribedPalettes(_ats2IniFile, colorDataSource);
				// Its ValidPLSubscriptions list, filled by this check, is passed through to the
				// target and target library editors.
				plSubscriptions.CheckStatus();
				
				splashScreen.CurrentItemLoading = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("BuildingEditors");
                
				InitializeEditorsController(frmEditors, illumObs, densityStatus, applicationType, plSubscriptions.ValidPLSubscriptions);

				/* done initializing only set to visible */
				splashScreen.CloseSplashScreen();
                // Blocks on the UI message loop until frmEditors closes; the finally cleanup runs
                // after that.
                Application.Run(frmEditors);
			}
			catch (Exception ex)
			{
				// Two localized lines plus the exception message, joined with CRLF, and the
				// exception itself for the error box.
				Shower.PopupErrorMessageBox(ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Editor critical error.") + "\r\n" + ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("The application will now exit.") + "\r\n" + ex.Message, ex);
			}
			finally
			{
				// We swallow any exception on the shutdown of the application.
				// Either we can fix the problems or this is noise to the user.
				try
				{
					// Each shutdown step has its own try/catch, so a failure in one does not stop
					// the rest from running.
					ATSIIScanLogger.TurnOffLogger();
				}
				catch
				{
					Console.Out.WriteLine("Exception while turning off ATSIIScanLogger");
				}
				// Only a connected device is removed, which keeps RemoveDevice from running when
				// nothing was attached.
				if (HandheldDeviceManager.GetInstance().IsDeviceConnected)
				{
					try
					{
						HandheldDeviceManager.GetInstance().RemoveDevice();
					}
					catch
					{
						Console.Out.WriteLine("Exception while turning Removing device from HandheldDeviceManager");
					}
				}
				// Only the COLORMUNKI path sets this field, and it is disconnected only while
				// Connected is true.
				if (_capricornConnection != null && _capricornConnection.Connected)
				{
					_capricornConnection.Disconnect();
				}
			}
		}

        /// <summary>
        /// Reads the global ApplicationOptions.ApplicationType rather than the constructor's local
        /// value. Any other type throws, which the constructor's catch turns into the critical
        /// error box.
        /// </summary>
        private void InitializeApplicationSpecificItems(EIllumObs illumObs, EDensityStatus densityStatus, Form frmEditors, AUIUtility auiUtility)
        {
            var handheldDeviceManager = HandheldDeviceManager.GetInstance();

            switch (ApplicationOptions.ApplicationType)
            {
                case EApplicationType.INTELLITRAX:
                    InitializeIntelliTraxItems(handheldDeviceManager);
                    return;
                case EApplicationType.COLORMUNKI:
	                InitializeEasyTraxItems(illumObs, densityStatus, frmEditors, handheldDeviceManager, auiUtility);
	                return;
				case EApplicationType.ZONE_CONTROL:
					InitializeZoneControlItems(handheldDeviceManager);
	                return;

                default:
                    throw new ArgumentOutOfRangeException(string.Format("The Application Type [{0}] is not recognized by this software", ApplicationOptions.ApplicationType));
            }
        }

		/// <summary>
		/// On ZONE_CONTROL the device manager itself reports connection status, and no wizard is
		/// offered.
		/// </summary>
		private void InitializeZoneControlItems(IHandheldDeviceManager handheldDeviceManager)
		{
			_handheldConnectionStatus = handheldDeviceManager;

			// Unlike INTELLITRAX, this path can use a virtual instrument connection.
			HandheldDeviceFactory.SetHandheldDeviceAries(CreateExactInstrumentConnection());

			// The connection model is tagged ZONE_CONTROL, and the launcher uses the loader's
			// Shower for its messages.
			_handheldConnectionLauncher = new HandheldConnectionLauncher
			(
					new HandheldConnectionConstructor(new HandheldConnectionModel(new SerialPortSystemInfoDefaults(), handheldDeviceManager, _instrumentOptions.GetInstrumentName(), HandheldDeviceManager.GetInstance(), new SerialPortCommunicationHandler(), _instrumentOptions, HandheldDeviceManager.GetInstance().BluetoothSystemInfo, EApplicationType.ZONE_CONTROL),
					handheldDeviceManager,
					_appLoader.Shower,
					new HandheldCalSpaceNagShower(_ats2IniFile, _appLoader.Shower),
					_isBelreroApplication),
					_appLoader.Shower
			);

			_editorsWizardLauncher = new DoNothingEditorsWizardLauncher();
		}

		/// <summary>
		/// Returns a VirtualInstrumentConnection when the file location helper enables it, and a
		/// real InstrumentConnectionAries otherwise.
		/// </summary>
		private IInstrumentConnectionAries CreateExactInstrumentConnection()
		{
			if (VirtualInstrumentConnection.IsVirtualConnectionEnabled(_fileLocationHelper))
			{
				return new VirtualInstrumentConnection(_fileLocationHelper);
			}
			return new InstrumentConnectionAries();
		}
		
		/// <summary>
		/// Same wiring as ZONE_CONTROL, except the device factory always gets a real
		/// InstrumentConnectionAries and the model is tagged INTELLITRAX.
		/// </summary>
		private void InitializeIntelliTraxItems(IHandheldDeviceManager handheldDeviceManager)
		{
			_handheldConnectionStatus = handheldDeviceManager;

			HandheldDeviceFactory.SetHandheldDeviceAries(new InstrumentConnectionAries());

			_handheldConnectionLauncher = new HandheldConnectionLauncher
			(
					new HandheldConnectionConstructor(new HandheldConnectionModel(new SerialPortSystemInfoDefaults(), handheldDeviceManager, _instrumentOptions.GetInstrumentName(), HandheldDeviceManager.GetInstance(), new SerialPortCommunicationHandler(), _instrumentOptions, HandheldDeviceManager.GetInstance().BluetoothSystemInfo, EApplicationType.INTELLITRAX),
					handheldDeviceManager,
					_appLoader.Shower,
					new HandheldCalSpaceNagShower(_ats2IniFile, _appLoader.Shower),
					_isBelreroApplication),
					_appLoader.Shower
			);

			_editorsWizardLauncher = new DoNothingEditorsWizardLauncher();
		}

		/// <summary>
		/// Builds the Capricorn object graph. The wrapped connection feeds calibration, paper
		/// measurement, the LED controller and station buttons, and the connection model ends up in
		/// _capricornConnection. When not density-only, the method also connects at once.
		/// </summary>
		private void InitializeEasyTraxItems(EIllumObs illumObs, EDensityStatus densityStatus, Form frm, IHandheldDeviceManager handheldDeviceManager, AUIUtility auiUtility)
		{
			var threadSafeMeasurementConnection = new ThreadSafeInstrument(_instrumentOptions);
			var capricornConnection = new CapricornInstrumentConnectionWrapper(threadSafeMeasurementConnection, _instrumentOptions, new KeepAliveTimer(new SynchronizedTimer(1000)));

			var capricornErrorReceiver = new ReceiverUserError();
			var capricornResultChecker = new SimpleResultErrorChecker();
			var capricornUserError = new ReceiverUserError();
			var commandEncoderFactory = new CommandEncoderFactory();
			var testableDateTime = new TestableDateTime();
			// The wrapper is passed twice, and _appLoader is also handed in, so this must run
			// after the loader exists.
			var capricornCalibrater = new CapricornCalibrate(capricornConnection, capricornConnection, capricornErrorReceiver, capricornResultChecker, capricornUserError, commandEncoderFactory, testableDateTime, _appLoader);
			var capricornCommandFactory = new CapricornCommandFactory();
			var configurationSettings = ConfigurationSettingsFactory.GetConfigurationSettings(ApplicationOptions.ApplicationType);
			_capricornConnectionCreator = new CapricornConnectionCreator(capricornConnection, capricornErrorReceiver, capricornCommandFactory, capricornResultChecker, _instrumentOptions, configurationSettings);

			// Here the connection creator, not the device manager, reports handheld connection
			// status to the editors.
			_handheldConnectionStatus = _capricornConnectionCreator;

			var colorDataSource = new ColorDataSourceFactory().CreateTemplateColorDataSource(illumObs, densityStatus, EApplicationType.COLORMUNKI);
			// The wizard's creators are registered later, by the editor factories of
			// InitializeEditorsController, in this same container.
			_libraryCreatorLauncherContainer = new LibraryCreatorLauncherContainer();
			// The wizard model gets the shared launcher container, so the creators later
			// registered by the editor factories reach it.
			var editorWizardModel = new EditorWizardModel(new ProjectFactory(new PressToolGraphOptions(_pressToolOptionsFromINIFile)), new PressDataSourceFactory().CreateTemplatePressDataSource(),
                                                          new ProjectDataSourceFactory().CreateTemplateProjectDataSource(configurationSettings, _pressToolOptionsFromINIFile, _ats2IniFile, new ColorDataSourceFactory(), _defaultSystemCalSpaceType),
			                                              colorDataSource, new ColorBarDataSourceFactory().CreateTemplateColorBarDataSource(), new ProjectEditorHelper(new ColorDataSourceFactory(), EApplicationType.COLORMUNKI), _libraryCreatorLauncherContainer, _ats2IniFile);
			_editorsWizardLauncher = new EditorsWizardLauncher(editorWizardModel, _ats2IniFile, _isBelreroApplication);

			var spotMeasurementLauncher = new ReceiverSpotMeasurementStationButtonPushed(configurationSettings);
			var paperMeasurementLauncher = new ReceiverPaperMeasurementStationButtonPushed(configurationSettings);
			// Spot and paper station-button receivers are kept together. The same container is
			// given to calibration, the paper monitor, the connection model and the target editor.
			_capricornStationButtonReceiverContainer = new GenericStationButtonReceiverContainer(spotMeasurementLauncher, paperMeasurementLauncher);

			var capricornPaperInfoContainer = new EditorsCapricornPaperInfoContainer();
			// Decides whether the paper-info verifier treats measurements as coming from a virtual
			// instrument.
			var isVirtualMeasurementsEnabled = VirtualInstrumentConnection.IsVirtualConnectionEnabled(_fileLocationHelper);
			// The model writes measured paper info into capricornPaperInfoContainer, which the
			// paper-info monitor and HandheldCapricornConfigurer share.
			var capricornPaperInfoModel = new MeasureCapricornPaperInfoModel(
				capricornPaperInfoContainer,
				new CapricornPaperMeasurer(capricornCommandFactory, capricornConnection, new SimpleResultErrorChecker()),
				new MeasureCapricornPaperInfoVerifier(_capricornConnectionCreator, _capricornConnectionCreator, isVirtualMeasurementsEnabled),
				new DefaultPaperRefls(),
				new DefaultJobColorSettings(_defaultSystemCalSpaceType),
				_currentMeasurementConditionHolder,
				ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Paper measurement does not resemble any known paper types. Verify position of the read head on the paper and try again."),
				40d,
				1.5);

			// Each CreateLEDController call here and in the connection constructor builds its own
			// LED controller instance, and each dialog shower has its own ShowerWaitDialog on frm.
			var calibrationMonitor = new CalibrationMonitor(capricornCalibrater, _capricornConnectionCreator, new ShowerWaitDialog(frm), false, CreateLEDController(capricornConnection, capricornResultChecker, capricornCommandFactory), _capricornStationButtonReceiverContainer, _pressToolOptionsFromINIFile, new NeedToCalibrateDialogShower(new ShowerWaitDialog(frm), false));
			_measureCapricornPaperInfoLauncher = new MeasureCapricornPaperInfoLauncher(calibrationMonitor, capricornPaperInfoModel, paperMeasurementLauncher, _appLoader.Shower, frm,
				ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("A paper measurement is required to more accurately calculate other targets. For best results, measure a blank sample of the same paper on which  your targets are printed.  A new paper measurement should be taken when the samples you are measuring are printed on a different paper stock."));
			var paperInfoMonitor = new CapricornPaperInfoMonitor(capricornConnection, capricornPaperInfoContainer, _capricornStationButtonReceiverContainer, _measureCapricornPaperInfoLauncher);

			// The connection creator and the station button container are each passed in two
			// roles. The measurement launcher is also handed in, so the model can reach the paper
			// measurement flow.
			_capricornConnection = new SimpleCapricornConnectionModel(_capricornConnectionCreator, _capricornConnectionCreator, capricornCalibrater, handheldDeviceManager, threadSafeMeasurementConnection,
				_capricornStationButtonReceiverContainer, _instrumentOptions, _handheldConnectionStatus, _capricornStationButtonReceiverContainer, _measureCapricornPaperInfoLauncher);

			var capricornCheckResultsXPath = new CalibrationCheckDefaultXPathNavigator();
			var capricornCheckResultsXsltProcessor = new XSLTProcessor();
			// Calibration check results go through the XPath navigator, the XSLT processor, this
			// writer and the XML converter into a report named by CalibrationCheckFileNamer.
			var capricornCheckResultsFileWriter = new CalibrationCheckFileWriter
					(new CalibrationCheckGenerator());
			var capricornCheckResultsReportGenerator = new CalibrationCheckReportGenerator
			(
				capricornCheckResultsXPath,
				new CalibrationCheckFileNamer(_fileLocationHelper),
				capricornCheckResultsXsltProcessor,
				capricornCheckResultsFileWriter,
				new CalibrationCheckXMLConverter(),
				new TestableApplicationOptions()
				);
			var helpShower = new HelpShower(frm, auiUtility.IsBelreroApplication());
			var capricornConnectionConstructor = new IntelliTraxConnectionConstructor(_capricornConnection, _appLoader.Shower, capricornCheckResultsReportGenerator, helpShower, 
				CreateLEDController(capricornConnection, capricornResultChecker, capricornCommandFactory), _capricornStationButtonReceiverContainer, _pressToolOptionsFromINIFile);
			// The Capricorn launcher only delegates to this connection constructor, which owns the
			// connection model, the report generator and the LED controller.
			_handheldConnectionLauncher = new CapricornHandheldConnectionLauncher(
				capricornConnectionConstructor);

			// A paper-measurement station button press now starts the paper-info model's
			// measurement.
			paperMeasurementLauncher.AddStationButtonListener(new GenericEventHandler(capricornPaperInfoModel.OnMeasurePaperRequestedFromInstrument));

			HandheldCapricornConfigurer.Configure(capricornConnection, capricornCommandFactory, frm, spotMeasurementLauncher, _appLoader.Shower, false, calibrationMonitor, new DefaultDensityStatusContainer(), capricornPaperInfoContainer, paperInfoMonitor, _capricornConnectionCreator);

			// Density-only set-ups never open the Capricorn connection at launch.
			if (!ApplicationOptions.IsDensityOnly())
			{
				int connectionError = 0;
				uint capricornPort = _instrumentOptions.GetCapricornPort();
				string capricornName = _instrumentOptions.GetCapricornName();
				// The creator gets the name and port from the instrument options before Connect is
				// tried.
				_capricornConnectionCreator.CreateConnection(capricornName, capricornPort, ref connectionError);
				try
				{
					// A failed connect is only logged as a warning, and the launch carries on with
					// the connection not open.
					_capricornConnection.Connect();
				}
				catch
				{
					ATSIIScanLogger.LogWarning(string.Format("Failed to connect to Capricorn device Name[{0}] Port[{1}] during application launch.", capricornName, capricornPort));
				}
			}
		}

		/// <summary>
		/// Builds each editor through its factory and hands them, with the connection objects from
		/// the application-specific step, to one ControllerIntelliTraxEditor.
		/// </summary>
		private void InitializeEditorsController(Editors.View.FrmEditorsView frmEditors, EIllumObs illumObs, EDensityStatus densityStatus, EApplicationType applicationType, IList<string> validPLSubscriptions)
		{
			var colorDataSourceFactory = new ColorDataSourceFactory();
			IDBDefaultSettingsDataSource defaultSettings = new DefaultSettingsDataSourceFactory().CreateDefaultSettingsDataSource();

			// The launcher container (created here unless the wizard's set-up already did) is
			// shared by the press, colour bar and target editor factories.
			_libraryCreatorLauncherContainer = _libraryCreatorLauncherContainer ?? new LibraryCreatorLauncherContainer();
			var pressEditor = new PressEditorFactory(_libraryCreatorLauncherContainer)
				.Create(frmEditors, frmEditors, _iniFileFactory, _ats2IniFile, _instrumentOptions, _pressToolOptionsFromINIFile);
			var colorBarEditor = new ColorBarEditorFactory(_libraryCreatorLauncherContainer, _appLoader, applicationType)
				.Create(frmEditors, frmEditors, defaultSettings, illumObs, densityStatus, _ats2IniFile, _instrumentOptions, _pressToolOptionsFromINIFile, _currentSystemCalSpaceHolder, _currentMeasurementConditionHolder);
            // One support object is shared by the target and target library editors, giving both
            // the same cal-space holder and settings.
            var targetFactorySupport = new TargetFactorySupport(
                _currentSystemCalSpaceHolder, _configurationSettings, defaultSettings, _appLoader.Shower);
            var targetEditor = new TargetEditorFactory(_libraryCreatorLauncherContainer, applicationType)
                        .Create(frmEditors, frmEditors, colorDataSourceFactory, defaultSettings, illumObs, densityStatus,
                                _handheldConnectionStatus, _measureCapricornPaperInfoLauncher, _capricornStationButtonReceiverContainer, _capricornConnectionCreator,
                                _ats2IniFile, _instrumentOptions, _pressToolOptionsFromINIFile, _currentSystemCalSpaceHolder, _currentMeasurementConditionHolder, targetFactorySupport,
                                validPLSubscriptions);
			var targetLibraryEditor = new TargetLibraryEditorFactory(_appLoader)
				.Create(frmEditors, frmEditors, colorDataSourceFactory, defaultSettings, illumObs, densityStatus, _ats2IniFile, _instrumentOptions, _pressToolOptionsFromINIFile, targetFactorySupport, validPLSubscriptions);
			var profileEditor = new ProfileTargetEditorFactory(_appLoader).Create(frmEditors, frmEditors, _ats2IniFile, _instrumentOptions, _pressToolOptionsFromINIFile);
			var projectTemplateEditor = new ProjectTemplateEditorFactory().Create(
                frmEditors, frmEditors, _configurationSettings, _ats2IniFile, _instrumentOptions, _pressToolOptionsFromINIFile,
                colorDataSourceFactory, _defaultSystemCalSpaceType, applicationType);
			// The controller isn't stored in a field. It receives every editor plus the connection
			// status, launcher and wizard launcher chosen for this application type.
			new ControllerIntelliTraxEditor(frmEditors, pressEditor, targetLibraryEditor, targetEditor, colorBarEditor, projectTemplateEditor, profileEditor,
				_handheldConnectionStatus, _handheldConnectionLauncher, _editorsWizardLauncher, new TestableApplicationOptions());
		}

		/// <summary>
		/// A CapricornLEDController when ApplicationOptions reports Capricorn, otherwise an
		/// IntelliTraxLEDController that doesn't use the given connection or factories.
		/// </summary>
		private static ILEDController CreateLEDController(ICapricornIO capricorn, IErrorChecker errorChecker, ICapricornCommandFactory commandFactory)
		{
			if (ApplicationOptions.IsCapricorn())
			{
				return new CapricornLEDController(capricorn, commandFactory, errorChecker);
			}

			return new IntelliTraxLEDController();
		}

		/// <summary>
		/// Static because it only reads the device manager singleton and sets the view's handheld
		/// visibility.
		/// </summary>
		private static void InitializeHandheld(IIntelliTraxEditorView frm)
		{
			frm.IntelliTraxHandheldVisible = HandheldDeviceManager.GetInstance().IsHandheldEnabled();
		}

		/// <summary>
		/// Windows Forms needs the UI thread to be single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// The constructor runs the whole application and only returns after shutdown.
			new IntelliTraxEditorMain(new CommandLineParser(args));
		}
	}
}
