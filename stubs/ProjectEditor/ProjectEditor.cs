// Stand-in for the maker's ProjectEditor: the faults found in a project template's target colours.
using System;
using ATSIICore;
using XRite.ColorEnumerations;

namespace ProjectEditor
{
	/// <summary>
	/// A target colour that the project cannot use; ColorGroup is its colour library.
	/// </summary>
	public abstract class ExceptionInvalidTargetColor : Exception
	{
		protected ExceptionInvalidTargetColor(string message, string colorName, string colorGroup) : base(message)
		{
			ColorName = colorName;
			ColorGroup = colorGroup;
		}

		public string ColorName { get; private set; }
		public string ColorGroup { get; private set; }
	}

	public class ExceptionInvalidIllumObsOrDensityStatus : ExceptionInvalidTargetColor
	{
		public ExceptionInvalidIllumObsOrDensityStatus(string colorName, string colorGroup)
			: base("The illuminant/observer or density status differs from the project's.", colorName, colorGroup)
		{
		}
	}

	public class ExceptionInvalidTargetColorCalSpace : ExceptionInvalidTargetColor
	{
		public ExceptionInvalidTargetColorCalSpace(string colorName, string colorGroup, ECalSpaceType targetColorCalSpaceType)
			: base("The calibration standard differs from the project's.", colorName, colorGroup)
		{
			TargetColorCalSpaceType = targetColorCalSpaceType;
		}

		public ECalSpaceType TargetColorCalSpaceType { get; private set; }
	}

	public class ExceptionInvalidTargetColorMeasurementCondition : ExceptionInvalidTargetColor
	{
		public ExceptionInvalidTargetColorMeasurementCondition(string colorName, string colorGroup,
			DeviceMeasurementCondition targetMeasurementCondition, DeviceMeasurementCondition projectMeasurementCondition)
			: base("The measurement condition differs from the project's.", colorName, colorGroup)
		{
			TargetMeasurementCondition = targetMeasurementCondition;
			ProjectMeasurementCondition = projectMeasurementCondition;
		}

		public DeviceMeasurementCondition TargetMeasurementCondition { get; private set; }
		public DeviceMeasurementCondition ProjectMeasurementCondition { get; private set; }
	}
}
