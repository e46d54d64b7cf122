// Stand-in for the maker's JobTypeLibrary: the project template library (one record of kind "ProjectTemplates" per template) and the check of a template's colours.
using System;
using System.Collections.Generic;
using System.Linq;
using ATSIICore.ColorLibrary;
using ATSIICore.Util;
using JobData;
using ProjectEditor;
using XRite.Utility.Application;

namespace JobTypeLibrary
{
	public class ProjectDataSource
	{
		private readonly RecordStore _store = new RecordStore("ProjectTemplates");

		public List<string> ListProjectNames()
		{
			return _store.ListNames();
		}

		/// <summary>
		/// Null when there is no template of that name.
		/// </summary>
		public Project LoadProject(string name)
		{
			return _store.Load<Project>(name);
		}

		/// <summary>
		/// Stores the template under its StrName, replacing a template of that name.
		/// </summary>
		public void StoreProject(Project project)
		{
			_store.Save(project.StrName, project);
		}
	}

	/// <summary>
	/// Every chosen target colour must have been measured as the project measures: same
	/// illuminant/observer and density status, same calibration standard, same measurement
	/// condition. A new project takes the system's settings (ProjectFactory).
	/// </summary>
	public class ProjectEditorHelper
	{
		private readonly ColorDataSourceFactory _colorDataSourceFactory;
		private readonly EApplicationType _applicationType;

		public ProjectEditorHelper(ColorDataSourceFactory colorDataSourceFactory, EApplicationType applicationType)
		{
			_colorDataSourceFactory = colorDataSourceFactory;
			_applicationType = applicationType;
		}

		/// <summary>
		/// An unset paper or a paper missing from its library throws ArgumentException.
		/// </summary>
		public void ValidateFrontSheetPaperTargetColor(Project project)
		{
			Validate(project, Paper(project.StrPaperReflColName, project.StrPaperReflLibName));
		}

		public void ValidateBackSheetPaperTargetColor(Project project)
		{
			Validate(project, Paper(project.StrBackPaperReflColName, project.StrBackPaperReflLibName));
		}

		public void ValidateFrontInks(Project project)
		{
			Validate(project, Inks(project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames));
		}

		public void ValidateBackInks(Project project)
		{
			Validate(project, Inks(project.ArrStrBackInkColorNames, project.ArrStrBackColorLibraryNames));
		}

		/// <summary>
		/// When the chosen colours (the front side's, and the back side's on a perfecting press)
		/// all share one illuminant/observer and density status, the project takes them; false when
		/// they differ.
		/// </summary>
		public bool TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(bool isPerfectedPress, Project project)
		{
			var chosen = Paper(project.StrPaperReflColName, project.StrPaperReflLibName)
				.Concat(Inks(project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames));
			if (isPerfectedPress)
			{
				chosen = chosen.Concat(Paper(project.StrBackPaperReflColName, project.StrBackPaperReflLibName))
					.Concat(Inks(project.ArrStrBackInkColorNames, project.ArrStrBackColorLibraryNames));
			}
			var settings = chosen.Select(choice => Load(project, choice)).Where(color => color != null)
				.Select(color => new { color.IllumObs, color.DensityStatus }).Distinct().ToList();
			if (settings.Count != 1)
			{
				return false;
			}
			project.IllumObs = settings[0].IllumObs;
			project.DensityStatus = settings[0].DensityStatus;
			return true;
		}

		private void Validate(Project project, IEnumerable<TargetNameAndLibraryPair> chosen)
		{
			foreach (var choice in chosen)
			{
				var color = Load(project, choice);
				if (color == null)
				{
					throw new ArgumentException(string.Format("Color [{0}] is not in Color Library [{1}].", choice.Name, choice.Library));
				}
				if (color.IllumObs != project.IllumObs || color.DensityStatus != project.DensityStatus)
				{
					throw new ExceptionInvalidIllumObsOrDensityStatus(choice.Name, choice.Library);
				}
				if (color.CalSpaceType != project.CalSpaceType)
				{
					throw new ExceptionInvalidTargetColorCalSpace(choice.Name, choice.Library, color.CalSpaceType);
				}
				if (color.MeasurementCondition != project.MeasurementCondition)
				{
					throw new ExceptionInvalidTargetColorMeasurementCondition(choice.Name, choice.Library, color.MeasurementCondition, project.MeasurementCondition);
				}
			}
		}

		private TargetColorRecord Load(Project project, TargetNameAndLibraryPair choice)
		{
			return _colorDataSourceFactory.CreateTemplateColorDataSource(project.IllumObs, project.DensityStatus, _applicationType)
				.LoadLibrary(choice.Library).Find(choice.Name);
		}

		private static IEnumerable<TargetNameAndLibraryPair> Paper(string name, string library)
		{
			if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(library))
			{
				throw new ArgumentException("No paper was selected.");
			}
			return new[] { new TargetNameAndLibraryPair(name, library) };
		}

		private static IEnumerable<TargetNameAndLibraryPair> Inks(string[] names, string[] libraries)
		{
			return names.Select((name, unit) => new TargetNameAndLibraryPair(name, libraries[unit])).Where(ink => !string.IsNullOrEmpty(ink.Name));
		}
	}
}
