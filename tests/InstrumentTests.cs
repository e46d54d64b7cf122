using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Connection.Handheld;
using ATSIICore.Connection.Instrument;
using ATSIICore.Measurement;
using ATSIICore.Util;
using Editors.View;
using Handheld;
using NUnit.Framework;
using XRite.ColorEnumerations;
using XRite.UI.Scalable.Control;
using XRite.Utility.Application;
using static Editors.Tests.BehindTheLicence;

namespace Editors.Tests
{
	/// <summary>
	/// The handheld and Capricorn connections as IntelliTraxEditorMain sets them up behind the licence check.
	/// </summary>
	[TestFixture, Apartment(System.Threading.ApartmentState.STA)]
	public class InstrumentTests
	{
		private string _folder;
		private IntelliTraxEditorMain _main;
		private FrmEditorsView _view;

		[SetUp]
		public void SetUp()
		{
			_folder = TempFolder();
			// DensityOnly is a static option, so it is reset here and in TearDown to keep one
			// test's value out of the next.
			ApplicationOptions.DensityOnly = false;
			DialogAnswerer.Reset();
		}

		[TearDown]
		public void TearDown()
		{
			// The handheld manager is a single shared instance, so a device left connected would
			// still be connected in the next test.
			if (HandheldDeviceManager.GetInstance().IsDeviceConnected)
			{
				HandheldDeviceManager.GetInstance().RemoveDevice();
			}
			// _main stays null when a test fails before Start returns; the Capricorn connection
			// exists only as a private field of it.
			var capricorn = _main == null ? null : Field<IIntelliTraxConnectionModel>(_main, "_capricornConnection");
			if (capricorn != null && capricorn.Connected)
			{
				capricorn.Disconnect();
			}
			if (_view != null)
			{
				_view.Dispose();
			}
			ApplicationOptions.DensityOnly = false;
			Directory.Delete(_folder, true);
		}

		[Test]
		public void ZoneControlHandheldButtonConnectsAndDisconnectsTheVirtualInstrument()
		{
			VirtualInstrument(Paper());
			_main = Start(EApplicationType.ZONE_CONTROL, null);
			_view = new FrmEditorsView();
			Call(_main, "InitializeEditorsController", _view, EIllumObs.D50_2, EDensityStatus.StatusT, EApplicationType.ZONE_CONTROL, new List<string>());
			_view.Show();
			var handheld = Field<ScalableButton>(_view, "_btnHandheld");
			Assert.IsFalse(handheld.Selected);

			string status = null;
			// The answer is queued before the click that opens the connection dialog.
			DialogAnswerer.Answer(Click("Connect", s => status = s));
			handheld.PerformClick();
			StringAssert.StartsWith("Connected", status);
			Assert.IsTrue(HandheldDeviceManager.GetInstance().IsDeviceConnected);
			Assert.IsTrue(handheld.Selected);

			DialogAnswerer.Answer(Click("Disconnect", s => status = s));
			handheld.PerformClick();
			Assert.AreEqual("Not connected.", status);
			Assert.IsFalse(handheld.Selected);
		}

		[Test]
		public void CapricornConnectsAtStartAndKeepsTheMeasuredPaper()
		{
			// Scaled so the kept paper differs from the default paper; a reflectance of 80 is
			// written as 76.
			double[] paper = Paper().Select(r => r * 0.95).ToArray();
			VirtualInstrument(paper);
			_main = Start(EApplicationType.COLORMUNKI, null);
			Assert.IsTrue(Field<IIntelliTraxConnectionModel>(_main, "_capricornConnection").Connected);
			_view = new FrmEditorsView();
			Call(_main, "InitializeEditorsController", _view, EIllumObs.D50_2, EDensityStatus.StatusT, EApplicationType.COLORMUNKI, new List<string>());
			Field<ATS2IniFile>(_main, "_ats2IniFile").SetLaunchEditorsTutorialOnStartup(false);
			_view.Show();
			var handheld = Field<ScalableButton>(_view, "_btnHandheld");
			Assert.IsTrue(handheld.Visible);

			// The three dialogs are answered in the order they appear: the connection dialog's
			// button, then OK, then Yes. Pending being zero shows all three were used.
			DialogAnswerer.Answer(Click("Measure paper", s => { }));
			DialogAnswerer.Close(DialogResult.OK);
			DialogAnswerer.Close(DialogResult.Yes);
			handheld.PerformClick();

			Assert.AreEqual(0, DialogAnswerer.Pending);
			ICapricornPaperInfoContainer container = Container();
			Assert.IsTrue(container.IsCapricornPaperInfoAvailable());
			CollectionAssert.AreEqual(paper, container.GetCapricornPaperInfo().PaperColorData.arrRefls);
		}

		[Test]
		public void APaperLikeNoneIsReportedAndNotKept()
		{
			// The first 15 reflectances are 60 and the rest 5. The test expects this curve to be
			// reported as unlike any known paper and not kept.
			VirtualInstrument(Paper().Select((r, i) => i < 15 ? 60d : 5d).ToArray());
			_main = Start(EApplicationType.COLORMUNKI, null);
			var model = Field<IIntelliTraxConnectionModel>(_main, "_capricornConnection");
			Assert.IsTrue(model.SetupCalibration() && model.Calibrate());

			DialogAnswerer.Close(DialogResult.Yes);
			DialogAnswerer.Close(DialogResult.OK);
			model.MeasurePaper();

			StringAssert.Contains("does not resemble any known paper", DialogAnswerer.Shown.Last());
			Assert.IsFalse(Container().IsCapricornPaperInfoAvailable());
		}

		[Test]
		public void TheStationButtonModeIsPutBackWhenTheMeasurementFails()
		{
			// A file with no PAPER line makes MeasurePaper throw InvalidOperationException.
			File.WriteAllText(VirtualInstrumentFile, "# no PAPER sample\n");
			_main = Start(EApplicationType.COLORMUNKI, null);
			var mode = Field<GenericStationButtonReceiverContainer>(_main, "_capricornStationButtonReceiverContainer");
			// Starting at PressIn means the FourColor check only passes if the dialog callback
			// ran.
			var during = EStationButtonMode.PressIn;

			DialogAnswerer.Close(DialogResult.OK);
			DialogAnswerer.Answer(form => { during = mode.StationButtonMode; form.DialogResult = DialogResult.Yes; form.Close(); return true; });
			// The mode is FourColor while the dialog is open and is back to PressIn after the
			// throw.
			Assert.Throws<InvalidOperationException>(Field<IIntelliTraxConnectionModel>(_main, "_capricornConnection").MeasurePaper);

			Assert.AreEqual(EStationButtonMode.FourColor, during);
			Assert.AreEqual(EStationButtonMode.PressIn, mode.StationButtonMode);
		}

		[Test]
		public void TheSerialHandheldFindsNoDeviceAndTheDialogSaysSo()
		{
			_main = Start(EApplicationType.INTELLITRAX, null);
			string status = null;
			DialogAnswerer.Answer(Click("Connect", s => status = s));
			Field<IHandheldConnectionLauncher>(_main, "_handheldConnectionLauncher").Launch(null);

			StringAssert.StartsWith("No instrument found on port", status);
			Assert.IsFalse(HandheldDeviceManager.GetInstance().IsDeviceConnected);
		}

		[Test]
		public void DensityOnlyDoesNotConnectAtStart()
		{
			VirtualInstrument(Paper());
			ApplicationOptions.DensityOnly = true;
			_main = Start(EApplicationType.COLORMUNKI, null);
			Assert.IsFalse(Field<IIntelliTraxConnectionModel>(_main, "_capricornConnection").Connected);
		}

		private static string VirtualInstrumentFile
		{
			get { return Path.Combine(FileLocationHelper.DataFolder, "VirtualInstrument.txt"); }
		}

		private static double[] Paper()
		{
			return new DefaultPaperRefls().GetPaperColorData().arrRefls;
		}

		private static void VirtualInstrument(double[] paper)
		{
			// "R" with the invariant culture writes each value so it parses back exactly, with a
			// '.' separator on any machine. The exact CollectionAssert on the kept paper relies on
			// this.
			File.WriteAllText(VirtualInstrumentFile, "# reflectances in percent\nPAPER: " + string.Join(" ", paper.Select(r => r.ToString("R", System.Globalization.CultureInfo.InvariantCulture))) + "\n");
		}

		private ICapricornPaperInfoContainer Container()
		{
			// Reaches the container through the paper launcher's private model.
			return Field<ICapricornPaperInfoContainer>(Field<object>(Field<object>(_main, "_measureCapricornPaperInfoLauncher"), "_model"), "_container");
		}

		/// <summary>
		/// Clicks the button of the connection dialog once the dialog runs, reports the status line and closes it.
		/// </summary>
		private static Func<Form, bool> Click(string button, Action<string> status)
		{
			return form =>
			{
				// BeginInvoke posts the clicks so they run inside the dialog's own message loop.
				// The status label is read after the button acts and before the form closes.
				form.BeginInvoke(new Action(() =>
				{
					DialogAnswerer.Find<Button>(form, b => b.Text == button).PerformClick();
					status(DialogAnswerer.Find<Label>(form, l => l.Name == "Status").Text);
					form.Close();
				}));
				return true;
			};
		}
	}
}
