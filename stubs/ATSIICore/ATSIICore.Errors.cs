// Stand-in for the maker's ATSIICore.Errors: the instrument error checkers and receivers (handed on only).
namespace ATSIICore.Errors
{
	public interface IErrorChecker
	{
	}

	public class SimpleResultErrorChecker : IErrorChecker
	{
	}

	public class ReceiverUserError
	{
	}
}
