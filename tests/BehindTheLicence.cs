using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Util;
using Editors.View;
using Handheld;
using NUnit.Framework;
using XRite.ColorEnumerations;
using XRite.Utility.Application;
using XRite.Utility.IniFile;

namespace Editors.Tests
{
	/// <summary>
	/// IntelliTraxEditorMain as its constructor leaves it just before the licence check, so that the tests can
	/// call the private methods that run behind it; and the reflection and temp folders those tests use.
	/// </summary>
	public static class BehindTheLicence
	{
		private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

		/// <summary>
		/// An IntelliTraxEditorMain whose fields are set as the constructor sets them before the licence check
		/// (not a Belrero application), its application loader showing messages over the given form, if any.
		/// </summary>
		public static IntelliTraxEditorMain Create(EApplicationType type, Form view)
		{
			var main = (IntelliTraxEditorMain)FormatterServices.GetUninitializedObject(typeof(IntelliTraxEditorMain));
			var configuration = ConfigurationSettingsFactory.GetConfigurationSettings(type);
			var files = new FileLocationHelper(false, type, configuration.IsDensityOnly());
			var ini = new INIFileFactory(files);
			var ats2 = new ATS2IniFile(ini);
			var instrument = new InstrumentOptions(ini);
			var pressTool = new PressToolOptionsFromIniFile(ini);
			var loader = new ApplicationLoader("Editors", ini, ats2, files);
			loader.SetForm(view);
			foreach (var field in new Dictionary<string, object>
			{
				{ "_configurationSettings", configuration }, { "_fileLocationHelper", files }, { "_iniFileFactory", ini }, { "_ats2IniFile", ats2 },
				{ "_instrumentOptions", instrument }, { "_pressToolOptionsFromINIFile", pressTool },
				{ "_defaultSystemCalSpaceType", new DefaultSystemCalSpaceType(pressTool, instrument, type) },
				{ "_currentSystemCalSpaceHolder", new EditorsCurrentSystemCalSpaceType(new DefaultSystemCalSpaceType(pressTool, instrument, type)) },
				{ "_currentMeasurementConditionHolder", new EditorsCurrentMeasurementConditionHolder(instrument, pressTool) }, { "_appLoader", loader }
			})
			{
				typeof(IntelliTraxEditorMain).GetField(field.Key, Private).SetValue(main, field.Value);
			}
			return main;
		}

		/// <summary>
		/// Runs the set-up of the application type as the program does behind the licence check, its messages
		/// shown over the given form, if any.
		/// </summary>
		public static IntelliTraxEditorMain Start(EApplicationType type, Form view)
		{
			ApplicationOptions.ApplicationType = type;
			IntelliTraxEditorMain main = Create(type, view);
			HandheldDeviceManager.GetInstance().SetInstrumentOptions(Field<InstrumentOptions>(main, "_instrumentOptions"));
			HandheldDeviceManager.GetInstance().SetCurrentSystemHolders(Field<EditorsCurrentSystemCalSpaceType>(main, "_currentSystemCalSpaceHolder"));
			Call(main, "InitializeApplicationSpecificItems", EIllumObs.D50_2, EDensityStatus.StatusT, view ?? new Form(), new AUIUtility(new BelreroApplicationLevel(), type));
			HandheldDeviceManager.GetInstance().Initialize();
			return main;
		}

		/// <summary>
		/// Builds the IntelliTrax editors into the view as the program does after the licence check, and shows it.
		/// </summary>
		public static IntelliTraxEditorMain ShowEditorsWindow(FrmEditorsView view)
		{
			IntelliTraxEditorMain main = Create(EApplicationType.INTELLITRAX, view);
			Call(main, "InitializeIntelliTraxItems", HandheldDeviceManager.GetInstance());
			Call(main, "InitializeEditorsController", view, EIllumObs.D50_2, EDensityStatus.StatusT, EApplicationType.INTELLITRAX, new List<string>());
			view.Show();
			Application.DoEvents();
			return main;
		}

		/// <summary>
		/// Calls the owner's private method, throwing what the method throws.
		/// </summary>
		public static void Call(object owner, string name, params object[] args)
		{
			try
			{
				owner.GetType().GetMethod(name, Private).Invoke(owner, args);
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, Private).GetValue(owner);
		}

		/// <summary>
		/// Points the data and settings folders into a new temp folder, with the data folder made, and returns
		/// the temp folder for the test to delete.
		/// </summary>
		public static string TempFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), TestContext.CurrentContext.Test.ClassName + "-" + Guid.NewGuid().ToString("N"));
			FileLocationHelper.DataFolder = Path.Combine(folder, "Data");
			FileLocationHelper.SettingsFolder = Path.Combine(folder, "Settings");
			Directory.CreateDirectory(FileLocationHelper.DataFolder);
			return folder;
		}
	}
}
