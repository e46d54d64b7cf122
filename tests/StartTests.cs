using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ATSIICore.Util;
using Editors.View;
using NUnit.Framework;

namespace Editors.Tests
{
	[TestFixture]
	public class StartTests
	{
		/// <summary>
		/// The start job as Main runs it: the licence check refuses and says why, no editors window
		/// opens, and the constructor returns through its finally block.
		/// </summary>
		[Test]
		public void StartRefusesAtTheLicenceCheckAndLeaves()
		{
			string folder = BehindTheLicence.TempFolder();
			bool editorsOpened = false;
			Exception error = null;
			var thread = new Thread(() =>
			{
				try
				{
					DialogAnswerer.Reset();
					DialogAnswerer.Answer(form =>
					{
						editorsOpened |= Application.OpenForms.OfType<FrmEditorsView>().Any();
						form.Close();
						return true;
					});
					new IntelliTraxEditorMain(new CommandLineParser(new[] { "/nosplash" }));
					editorsOpened |= Application.OpenForms.OfType<FrmEditorsView>().Any();
				}
				catch (Exception e)
				{
					error = e;
				}
			}) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();

			Assert.IsTrue(thread.Join(TimeSpan.FromSeconds(60)), "the program did not leave");
			Assert.IsNull(error);
			Assert.AreEqual(0, DialogAnswerer.Pending);
			StringAssert.Contains("licence service is not available", DialogAnswerer.Shown.Single());
			Assert.IsFalse(editorsOpened);
			Directory.Delete(folder, true);
		}
	}
}
