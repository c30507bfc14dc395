using Xunit;

namespace SASAMSInterfaceTests;

public class BatchStartTests
{
	[Fact]
	public void WithoutSystemConfigurationProcessingCannotContinue()
	{
		Installation school = new();
		File.Delete(Path.Combine(school.SysConfig, "SASAMSInterfaceConfiguration.xml"));
		school.Run();
		Assert.Contains("Processing cannot continue - missing system configuration path", school.SystemLog);
	}

	[Fact]
	public void AnEmptyConfigurationFolderEndsTheBatch()
	{
		Installation school = new();
		string output = school.Run();
		Assert.Contains("No configuration files found for school processing", output);
		Assert.Contains("No configuration files found for school processing", school.SystemLog);
		Assert.EndsWith("Batch processing ended", school.SystemLog.TrimEnd());
	}
}
