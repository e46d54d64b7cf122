// Stand-in for the maker's MockTestClass: NUnit base class that records on a fresh MockRepository, then replays and verifies.
using System;
using NUnit.Framework;
using Rhino.Mocks;

namespace XRite.Utility.Rhino
{
	public abstract class MockTestClass
	{
		private Action _constructor;

		protected MockRepository Mocks { get; private set; }

		[SetUp]
		public void SetUp()
		{
			Mocks = new MockRepository();
			_constructor = null;
			SetupImpl();
		}

		/// <summary>Creates the mocks, records nothing yet, and stores the constructor of the instance under test.</summary>
		protected abstract void SetupImpl();

		protected void StoreConstructor(Action constructor)
		{
			_constructor = constructor;
		}

		/// <summary>Ends recording, builds the instance under test, runs the action and checks every expected call was made.</summary>
		protected void ReplayAndVerify(Action action)
		{
			Mocks.ReplayAll();
			_constructor?.Invoke();
			action();
			Mocks.VerifyAll();
		}
	}
}
