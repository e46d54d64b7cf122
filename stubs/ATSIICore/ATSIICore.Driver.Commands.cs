// Stand-in for the maker's ATSIICore.Driver.Commands: the instrument command factories (handed on only).
namespace ATSIICore.Driver.Commands
{
	public interface ICapricornCommandFactory
	{
	}

	public class CapricornCommandFactory : ICapricornCommandFactory
	{
	}

	public class CommandEncoderFactory
	{
	}
}
