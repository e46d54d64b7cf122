/*
 * Tests the tutorial flags of EditorsWizardLauncher, whose third constructor argument is false in
 * setup. With false, IsLaunchTutorialOnStartup returns the ini file's setting and
 * IsEditorsTutorialSupported returns true. With true, both return false.
 */
using NUnit.Framework;
using Rhino.Mocks;
using ATSIICore;
using XRite.Utility.Rhino;

namespace Editors
{
    [TestFixture]
    public class TestEditorsWizardLauncher : MockTestClass
    {
      	private EditorsWizardLauncher instance;
		private IEditorWizardModel modelMock;
        private ATS2IniFile ats2IniMock;

		protected override void SetupImpl()
		{
            modelMock = Mocks.CreateMock<IEditorWizardModel>();
            ats2IniMock = Mocks.CreateMock<ATS2IniFile>();
			StoreConstructor(() => { instance = new EditorsWizardLauncher(modelMock, ats2IniMock, false); });
		}

		[Test]
		public void TestConstructor()
		{
			ReplayAndVerify(() => { });
		}

        [Test]
        public void TestIsLaunchTutorialOnStartup()
        {
            Expect.Call(ats2IniMock.IsLaunchEditorsTutorialOnStartup()).Return(true);
            // The two recorded answers are used in order, true and then false, one for each of the
            // two calls below.
            Expect.Call(ats2IniMock.IsLaunchEditorsTutorialOnStartup()).Return(false);

            ReplayAndVerify(() =>
            {
                Assert.IsTrue(instance.IsLaunchTutorialOnStartup());
                Assert.IsFalse(instance.IsLaunchTutorialOnStartup());
                // No third expectation is recorded, so this instance must return false without
                // asking the strict ini mock.
                EditorsWizardLauncher newInstance = new EditorsWizardLauncher(modelMock, ats2IniMock, true);
                Assert.IsFalse(newInstance.IsLaunchTutorialOnStartup());
            });
        }

        [Test]
        public void TestIsEditorsTutorialSupported()
        {
            // Nothing is recorded here, so neither instance may read the ini file to answer.
            ReplayAndVerify(() =>
            {
                Assert.IsTrue(instance.IsEditorsTutorialSupported());
                EditorsWizardLauncher newInstance = new EditorsWizardLauncher(modelMock, ats2IniMock, true);
                Assert.IsFalse(newInstance.IsEditorsTutorialSupported());
            });
        }
    }
}
