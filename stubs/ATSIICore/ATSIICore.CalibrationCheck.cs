// Stand-in for the maker's ATSIICore.CalibrationCheck: the parts of the calibration check report (handed on only).
using ATSIICore.Util;
using XRite.Utility.XML;

namespace ATSIICore.CalibrationCheck
{
	public class CalibrationCheckDefaultXPathNavigator
	{
	}

	public class CalibrationCheckGenerator
	{
	}

	public class CalibrationCheckXMLConverter
	{
	}

	public class CalibrationCheckFileNamer
	{
		private readonly FileLocationHelper _fileLocationHelper;

		public CalibrationCheckFileNamer(FileLocationHelper fileLocationHelper)
		{
			_fileLocationHelper = fileLocationHelper;
		}
	}

	public class CalibrationCheckFileWriter
	{
		private readonly CalibrationCheckGenerator _generator;

		public CalibrationCheckFileWriter(CalibrationCheckGenerator generator)
		{
			_generator = generator;
		}
	}

	public class CalibrationCheckReportGenerator
	{
		private readonly CalibrationCheckDefaultXPathNavigator _xPathNavigator;
		private readonly CalibrationCheckFileNamer _fileNamer;
		private readonly XSLTProcessor _xsltProcessor;
		private readonly CalibrationCheckFileWriter _fileWriter;
		private readonly CalibrationCheckXMLConverter _xmlConverter;
		private readonly TestableApplicationOptions _applicationOptions;

		public CalibrationCheckReportGenerator(CalibrationCheckDefaultXPathNavigator xPathNavigator, CalibrationCheckFileNamer fileNamer, XSLTProcessor xsltProcessor,
			CalibrationCheckFileWriter fileWriter, CalibrationCheckXMLConverter xmlConverter, TestableApplicationOptions applicationOptions)
		{
			_xPathNavigator = xPathNavigator;
			_fileNamer = fileNamer;
			_xsltProcessor = xsltProcessor;
			_fileWriter = fileWriter;
			_xmlConverter = xmlConverter;
			_applicationOptions = applicationOptions;
		}
	}
}
