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
		// Without the configuration folder there is no system log to write to: the error goes to the console.
		Directory.Delete(school.SysConfig, true);
		string output = school.Run();
		Assert.Contains("ERROR Processing cannot continue - Could not find a part of the path", output);
		Assert.EndsWith("Press Any Key to Close...", output);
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
