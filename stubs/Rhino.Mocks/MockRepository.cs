// Stand-in for Rhino Mocks: record/replay strict mocks over Castle DynamicProxy (CreateMock, Expect.Call, Return).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks
{
	public class ExpectationViolationException : Exception
	{
		public ExpectationViolationException(string message) : base(message)
		{
		}
	}

	/// <summary>One recorded call: the mock, the method, its arguments and the value to return.</summary>
	internal class Expectation
	{
		public object Mock;
		public MethodInfo Method;
		public object[] Args;
		public object ReturnValue;
		public bool Consumed;

		public bool Matches(IInvocation call)
		{
			return Mock == call.Proxy && Method == call.Method && Args.SequenceEqual(call.Arguments);
		}

		public override string ToString()
		{
			return Method.DeclaringType.Name + "." + Method.Name + "(" + string.Join(", ", Args) + ")";
		}
	}

	public class MockRepository : IInterceptor
	{
		private static readonly ProxyGenerator _generator = new ProxyGenerator();
		[ThreadStatic] internal static Expectation LastRecorded;
		private readonly List<Expectation> _expectations = new List<Expectation>();
		private bool _creating;
		private bool _replaying;
		private string _violation;

		/// <summary>A strict mock: in replay only the recorded calls are allowed, each once, in the recorded order per call.</summary>
		public T CreateMock<T>() where T : class
		{
			_creating = true;
			try
			{
				return typeof(T).IsInterface ? _generator.CreateInterfaceProxyWithoutTarget<T>(this) : _generator.CreateClassProxy<T>(this);
			}
			finally
			{
				_creating = false;
			}
		}

		public void ReplayAll()
		{
			_replaying = true;
			LastRecorded = null;
		}

		public void VerifyAll()
		{
			if (_violation != null)
				throw new ExpectationViolationException(_violation);
			var missing = _expectations.Where(e => !e.Consumed).ToList();
			if (missing.Count > 0)
				throw new ExpectationViolationException("Expected call(s) never made: " + string.Join("; ", missing));
		}

		void IInterceptor.Intercept(IInvocation invocation)
		{
			Type type = invocation.Method.ReturnType;
			// A call recorded without Return gives the default of its return type here. Rhino
			// Mocks instead throws when replay begins if a call to a non-void method was left
			// without a return value.
			invocation.ReturnValue = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
			if (_creating)
			{
				if (!invocation.Method.IsAbstract)
					invocation.Proceed();
			}
			else if (!_replaying)
			{
				LastRecorded = new Expectation { Mock = invocation.Proxy, Method = invocation.Method, Args = invocation.Arguments.ToArray() };
				_expectations.Add(LastRecorded);
			}
			else
			{
				Expectation match = _expectations.FirstOrDefault(e => !e.Consumed && e.Matches(invocation));
				if (match == null)
				{
					_violation = _violation ?? "Unexpected call: " + new Expectation { Method = invocation.Method, Args = invocation.Arguments };
					throw new ExpectationViolationException(_violation);
				}
				match.Consumed = true;
				if (match.ReturnValue != null)
					invocation.ReturnValue = match.ReturnValue;
			}
		}
	}

	public static class Expect
	{
		/// <summary>Options for the last call recorded on a mock (the argument is only that call's dummy result).</summary>
		public static IMethodOptions<T> Call<T>(T ignored)
		{
			Expectation last = MockRepository.LastRecorded ?? throw new InvalidOperationException("Expect.Call: no call on a mock was recorded.");
			MockRepository.LastRecorded = null;
			return new MethodOptions<T>(last);
		}
	}

	internal class MethodOptions<T> : IMethodOptions<T>
	{
		private readonly Expectation _expectation;

		public MethodOptions(Expectation expectation)
		{
			_expectation = expectation;
		}

		public IMethodOptions<T> Return(T value)
		{
			_expectation.ReturnValue = value;
			return this;
		}
	}
}

namespace Rhino.Mocks.Interfaces
{
	public interface IMethodOptions<T>
	{
		IMethodOptions<T> Return(T value);
	}
}
