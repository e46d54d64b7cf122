/*
 * An NUnit fixture which checks that EditorsCurrentSystemCalSpaceType.CurrentCalSpace reports
 * whatever IDefaultSystemCalSpaceType.GetDefaultSystemCalSpaceType returns. Setup makes a strict
 * Rhino mock and hands the constructor to StoreConstructor as a lambda. Each test records its
 * expectation, then runs its assertions inside ReplayAndVerify.
 */
using NUnit.Framework;
using Rhino.Mocks;
using ATSIICore;
using XRite.ColorEnumerations;
using XRite.Utility.Rhino;

namespace Editors
{
    [TestFixture]
    public class TestEditorsCurrentSystemCalSpaceType : MockTestClass
    {
       
        private IDefaultSystemCalSpaceType _defaultSystemCalSpace;
        private EditorsCurrentSystemCalSpaceType _instance;

        protected override void SetupImpl()
        {
            _defaultSystemCalSpace = Mocks.CreateMock<IDefaultSystemCalSpaceType>();
            StoreConstructor(() => { _instance = new EditorsCurrentSystemCalSpaceType(_defaultSystemCalSpace); });
        }

        [Test]
        public void TestConstructor()
        {
            // No calls are recorded, so this passes only if the constructor makes no call on the
            // strict mock.
            ReplayAndVerify(() => { });
        }

        [Test]
        public void TestCurrentCalSpaceXRGA()
        {
            // Expect.Call defaults to a single call, so reading CurrentCalSpace once must query
            // the mock exactly once. Here XRGA goes in and XRGA must come out unchanged.
            Expect.Call(_defaultSystemCalSpace.GetDefaultSystemCalSpaceType()).Return(ECalSpaceType.XRGA);

            ReplayAndVerify(() =>
            {               
                Assert.AreEqual(ECalSpaceType.XRGA, _instance.CurrentCalSpace);
            });
        }

        [Test]
        public void TestCurrentCalSpaceNonXRGANoSpectroEye()
        {
            Expect.Call(_defaultSystemCalSpace.GetDefaultSystemCalSpaceType()).Return(ECalSpaceType.NONXRGA_NOSPECTROEYE);

            ReplayAndVerify(() =>
            {
                Assert.AreEqual(ECalSpaceType.NONXRGA_NOSPECTROEYE, _instance.CurrentCalSpace);
            });
        }

        [Test]
        public void TestCurrentCalSpaceNonXRGAYesSpectroEye()
        {
            // This is the third enum case, so each value covered here is checked to pass through
            // unchanged.
            Expect.Call(_defaultSystemCalSpace.GetDefaultSystemCalSpaceType()).Return(ECalSpaceType.NONXRGA_YESSPECTROEYE);

            ReplayAndVerify(() =>
            {
                Assert.AreEqual(ECalSpaceType.NONXRGA_YESSPECTROEYE, _instance.CurrentCalSpace);
            });
        }
    }
}
