// Stand-in for the maker's XRite.Utility CxF readers: the CxF parser and palette builders handed to the target library import.
using ATSIICore.DefaultSettings;
using ATSIICore.Targets;
using TargetLibrary.Import;
using XRite.Utility.Application;

namespace XRite.Utility.Cxf
{
	public class CxfParser
	{
		private readonly PromptForUnknownCalStandard _prompt;

		public CxfParser(PromptForUnknownCalStandard prompt)
		{
			_prompt = prompt;
		}
	}
}

namespace XRite.Utility.CxF2
{
	public class CxfPaletteBuilder
	{
		private readonly ApplicationInformation _applicationInformation;
		private readonly PromptForUnknownCalStandard _prompt;

		public CxfPaletteBuilder(ApplicationInformation applicationInformation, PromptForUnknownCalStandard prompt)
		{
			_applicationInformation = applicationInformation;
			_prompt = prompt;
		}
	}
}

namespace XRite.Utility.CxF3
{
	public class Cxf3PaletteBuilder
	{
		private readonly ApplicationInformation _applicationInformation;
		private readonly PromptForUnknownCalStandard _prompt;

		public Cxf3PaletteBuilder(ApplicationInformation applicationInformation, PromptForUnknownCalStandard prompt)
		{
			_applicationInformation = applicationInformation;
			_prompt = prompt;
		}
	}

	public class Cxf3ExactGrayBalanceImport
	{
	}

	public class Cxf3ExactManagerImport
	{
		private readonly IDefaultSettingsDataSource _defaultSettings;
		private readonly DefaultTargetGenerator _generator;
		private readonly Cxf3ExactGrayBalanceImport _grayBalanceImport;

		public Cxf3ExactManagerImport(IDefaultSettingsDataSource defaultSettings, DefaultTargetGenerator generator, Cxf3ExactGrayBalanceImport grayBalanceImport)
		{
			_defaultSettings = defaultSettings;
			_generator = generator;
			_grayBalanceImport = grayBalanceImport;
		}
	}
}
