// Stand-in for the maker's ATSIICore.CapricornPaperInfo: measuring the paper with the Capricorn, checking it against the known paper and keeping it.
using System;
using System.Linq;
using System.Windows.Forms;
using ATSIICore.Calibration;
using ATSIICore.Connection.Instrument;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;
using ATSIICore.Jobs;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using GenericGUI;
using Handheld;
using XRite.ColorEnumerations;

namespace ATSIICore.CapricornPaperInfo
{
	/// <summary>
	/// A measured paper and the conditions it was measured under.
	/// </summary>
	public class TCapricornPaperInfo
	{
		public ColorData PaperColorData { get; set; }
		public EIllumObs IllumObs { get; set; }
		public EDensityStatus DensityStatus { get; set; }
		public ECalSpaceType CalSpaceType { get; set; }
		public bool IsPolarized { get; set; }
	}

	public interface ICapricornPaperInfoContainer
	{
		TCapricornPaperInfo GetCapricornPaperInfo();
		void SetCapricornPaperInfo(TCapricornPaperInfo myPaperInfo);
		void SetPaperReflsFromPaperMeasurement(ColorData paperColorData);
		bool IsCapricornPaperInfoAvailable();
		bool IsCapricornPaperInfoAvailable(bool frontSide);
		bool IsPaperMeasurementRequired();
	}

	public interface ICapricornMeasurementMode
	{
		EStationButtonMode StationButtonMode { get; set; }
	}

	public class CapricornPaperMeasurer
	{
		private readonly CapricornCommandFactory _commandFactory;
		private readonly CapricornInstrumentConnectionWrapper _connection;
		private readonly SimpleResultErrorChecker _resultChecker;

		public CapricornPaperMeasurer(CapricornCommandFactory commandFactory, CapricornInstrumentConnectionWrapper connection, SimpleResultErrorChecker resultChecker)
		{
			_commandFactory = commandFactory;
			_connection = connection;
			_resultChecker = resultChecker;
		}

		public ColorData MeasurePaper()
		{
			return new ColorData(_connection.Instrument.Measure("PAPER"));
		}
	}

	public class MeasureCapricornPaperInfoVerifier
	{
		private readonly IHandheldConnectionStatus _connectionStatus;
		private readonly IInstrumentOpticsType _opticsType;
		private readonly bool _isVirtualMeasurementsEnabled;

		public MeasureCapricornPaperInfoVerifier(IHandheldConnectionStatus connectionStatus, IInstrumentOpticsType opticsType, bool isVirtualMeasurementsEnabled)
		{
			_connectionStatus = connectionStatus;
			_opticsType = opticsType;
			_isVirtualMeasurementsEnabled = isVirtualMeasurementsEnabled;
		}

		/// <summary>
		/// A measurement resembles the known paper when it has the same wavelengths, differs from it by at
		/// most maxReflectanceDifference percentage points at every wavelength, and has its shape: the
		/// largest of the ratios measured/known over the wavelengths is at most maxShapeRatio times the
		/// smallest. The first rule refuses grey and black, the second coloured samples.
		/// </summary>
		public bool ResemblesPaper(double[] measured, double[] known, double maxReflectanceDifference, double maxShapeRatio)
		{
			if (measured.Length != known.Length)
			{
				return false;
			}
			double[] ratios = measured.Select((r, i) => r / known[i]).ToArray();
			return measured.Select((r, i) => Math.Abs(r - known[i])).Max() <= maxReflectanceDifference && ratios.Max() <= maxShapeRatio * ratios.Min();
		}
	}

	/// <summary>
	/// Measures the paper, and keeps it in the container when it resembles the default paper.
	/// </summary>
	public class MeasureCapricornPaperInfoModel
	{
		private readonly ICapricornPaperInfoContainer _container;
		private readonly CapricornPaperMeasurer _measurer;
		private readonly MeasureCapricornPaperInfoVerifier _verifier;
		private readonly IPaperRefls _defaultPaper;
		private readonly IJobColorSettings _jobColorSettings;
		private readonly ICurrentMeasurementConditionHolder _measurementCondition;
		private readonly string _notResemblingMessage;
		private readonly double _maxReflectanceDifference;
		private readonly double _maxShapeRatio;

		public MeasureCapricornPaperInfoModel(ICapricornPaperInfoContainer container, CapricornPaperMeasurer measurer, MeasureCapricornPaperInfoVerifier verifier, IPaperRefls defaultPaper,
			IJobColorSettings jobColorSettings, ICurrentMeasurementConditionHolder measurementCondition, string notResemblingMessage, double maxReflectanceDifference, double maxShapeRatio)
		{
			_container = container;
			_measurer = measurer;
			_verifier = verifier;
			_defaultPaper = defaultPaper;
			_jobColorSettings = jobColorSettings;
			_measurementCondition = measurementCondition;
			_notResemblingMessage = notResemblingMessage;
			_maxReflectanceDifference = maxReflectanceDifference;
			_maxShapeRatio = maxShapeRatio;
		}

		/// <summary>
		/// Null when the paper was kept, else the message why not.
		/// </summary>
		public string MeasurePaper()
		{
			ColorData paper = _measurer.MeasurePaper();
			if (!_verifier.ResemblesPaper(paper.arrRefls, _defaultPaper.GetPaperColorData().arrRefls, _maxReflectanceDifference, _maxShapeRatio))
			{
				return _notResemblingMessage;
			}
			_container.SetCapricornPaperInfo(new TCapricornPaperInfo
			{
				PaperColorData = paper,
				IllumObs = _jobColorSettings.GetIllumOBS(),
				DensityStatus = _jobColorSettings.GetDensityStatus(),
				CalSpaceType = _jobColorSettings.GetCalibrationSpaceType(),
				IsPolarized = _measurementCondition.IsPolarizedSystem()
			});
			return null;
		}

		public void OnMeasurePaperRequestedFromInstrument()
		{
			MeasurePaper();
		}
	}

	/// <summary>
	/// The paper measurement as the user runs it: calibrate if needed, put the instrument on the paper,
	/// measure. A paper that resembles none is reported; other failures are thrown to the caller.
	/// </summary>
	public class MeasureCapricornPaperInfoLauncher
	{
		private readonly CalibrationMonitor _calibrationMonitor;
		private readonly MeasureCapricornPaperInfoModel _model;
		private readonly ReceiverPaperMeasurementStationButtonPushed _paperReceiver;
		private readonly Shower _shower;
		private readonly Form _owner;
		private readonly string _instructions;

		public MeasureCapricornPaperInfoLauncher(CalibrationMonitor calibrationMonitor, MeasureCapricornPaperInfoModel model, ReceiverPaperMeasurementStationButtonPushed paperReceiver,
			Shower shower, Form owner, string instructions)
		{
			_calibrationMonitor = calibrationMonitor;
			_model = model;
			_paperReceiver = paperReceiver;
			_shower = shower;
			_owner = owner;
			_instructions = instructions;
		}

		public void Launch()
		{
			if (!_calibrationMonitor.EnsureCalibrated() || !_shower.AskYesNo(_instructions + "\r\n\r\nPut the instrument on the paper. Measure it now?"))
			{
				return;
			}
			string refusal = _model.MeasurePaper();
			if (refusal != null)
			{
				_shower.ShowError(refusal);
			}
		}
	}

	public class CapricornPaperInfoMonitor
	{
		private readonly CapricornInstrumentConnectionWrapper _connection;
		private readonly ICapricornPaperInfoContainer _container;
		private readonly GenericStationButtonReceiverContainer _stationButtons;
		private readonly MeasureCapricornPaperInfoLauncher _launcher;

		public CapricornPaperInfoMonitor(CapricornInstrumentConnectionWrapper connection, ICapricornPaperInfoContainer container, GenericStationButtonReceiverContainer stationButtons,
			MeasureCapricornPaperInfoLauncher launcher)
		{
			_connection = connection;
			_container = container;
			_stationButtons = stationButtons;
			_launcher = launcher;
		}
	}
}
