// Stand-in for the maker's ATSIICore.LegacyImport: the old SOAP-serialized target types (.tt files), their reader and their conversion to ATSIICore.Targets.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using ATSIICore.Data.ImportPreprocessor;
using ColorBar;
using XRite.ColorEnumerations;

namespace ATSIICore.LegacyImport
{
	[Serializable]
	public abstract class Target
	{
		private TargetColor m_targetColor;

		public TargetColor TargetColor
		{
			get { return m_targetColor; }
			set { m_targetColor = value; }
		}
	}

	[Serializable]
	public class TargetInk : Target
	{
	}

	[Serializable]
	public class TargetPaper : Target
	{
	}

	[Serializable]
	public class TargetColor
	{
		private string m_colorName;
		private string m_colorGroupName;
		private EPatchType m_colorType;
		private ColorData m_colorData;
		private EDensityResponse m_densityResponse;

		public string ColorName
		{
			get { return m_colorName; }
			set { m_colorName = value; }
		}

		public string ColorGroupName
		{
			get { return m_colorGroupName; }
			set { m_colorGroupName = value; }
		}

		public EPatchType ColorType
		{
			get { return m_colorType; }
			set { m_colorType = value; }
		}

		public ColorData ColorData
		{
			get { return m_colorData; }
			set { m_colorData = value; }
		}

		public EDensityResponse DensityResponse
		{
			get { return m_densityResponse; }
			set { m_densityResponse = value; }
		}
	}

	/// <summary>
	/// Reads an old .tt file: the import preprocessor brings its SOAP body up to the current legacy member names,
	/// then SoapFormatter builds the objects. U is not used.
	/// </summary>
	public class TargetSerializer<T, U>
	{
		private readonly ITargetImportPreProcessor _preProcessor;

		public TargetSerializer(ITargetImportPreProcessor preProcessor)
		{
			_preProcessor = preProcessor;
		}

		public T Deserialize(string path)
		{
			using (Stream stream = _preProcessor.Process(path))
			{
				return (T)new SoapFormatter().Deserialize(stream);
			}
		}
	}

	/// <summary>
	/// Old targets to current ones: inks keep their density response, papers become PaperInfo patches with no density response.
	/// </summary>
	public class LegacyTypesConverter
	{
		public ATSIICore.Targets.Target ConvertLegacyTargetInk(TargetInk targetInk)
		{
			return new ATSIICore.Targets.Target { TargetColor = Convert(targetInk.TargetColor, targetInk.TargetColor.ColorType, targetInk.TargetColor.DensityResponse) };
		}

		public ATSIICore.Targets.TargetPaper ConvertLegacyTargetPaper(TargetPaper targetPaper)
		{
			return new ATSIICore.Targets.TargetPaper { TargetColor = Convert(targetPaper.TargetColor, EPatchType.PaperInfo, EDensityResponse.eUnknown) };
		}

		public ATSIICore.Targets.Target ConvertLegacyTarget(Target target)
		{
			var paper = target as TargetPaper;
			return paper != null ? ConvertLegacyTargetPaper(paper) : ConvertLegacyTargetInk((TargetInk)target);
		}

		private static ATSIICore.Targets.TargetColor Convert(TargetColor color, EPatchType colorType, EDensityResponse densityResponse)
		{
			return new ATSIICore.Targets.TargetColor
			{
				ColorName = color.ColorName,
				ColorGroupName = color.ColorGroupName,
				ColorType = colorType,
				ColorData = new ColorData((double[])color.ColorData.arrRefls.Clone()),
				DensityResponse = densityResponse
			};
		}
	}
}
