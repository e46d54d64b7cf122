// Stand-in for the maker's ATSIICore.Profiling: the profile targets (charts printed and measured to make a printing profile) and their store.
namespace ATSIICore.Profiling
{
	/// <summary>
	/// A profile target: the chart it is printed from and its number of patches.
	/// </summary>
	public class ProfilingTargetItem
	{
		public string Name { get; set; }
		public string Chart { get; set; } = "IT8.7/4";
		public int PatchCount { get; set; } = 1617;
	}

	/// <summary>
	/// The profile targets of the data folder.
	/// </summary>
	public class ProfilingTargetDataSource
	{
		internal const string Kind = "ProfileTargets";
	}

	public class ProfilingTargetDataSourceFactory
	{
		public ProfilingTargetDataSource GetDBTemplateTargetDataSource()
		{
			return new ProfilingTargetDataSource();
		}
	}
}
