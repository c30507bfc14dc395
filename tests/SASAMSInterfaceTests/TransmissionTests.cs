using Xunit;

namespace SASAMSInterfaceTests;

public class TransmissionTests
{
	[Fact]
	public void HttpSendsFilesThenFetchesFeedbackAndReports()
	{
		Installation school = new();
		school.Configure();
		string notSasams = "LURITSInterface_700123456_Tx9_20261201_0800.xml";
		File.WriteAllText(Path.Combine(school.Files, notSasams), "<report/>");
		File.WriteAllText(Path.Combine(school.Files, "notes.xml"), "<sasams/>");
		school.Run();
		Assert.Contains("Invalid file name \"notes.xml\" moved to errors", school.SchoolLog);
		Assert.Equal(new[] { "notes.xml" }, school.In("errors"));
		string sent = school.In("sent")[0];
		Assert.Contains("Sent interface file '" + Path.Combine(school.Files, sent) + "' via HTTP", school.SchoolLog);
		Assert.True(File.Exists(Path.Combine(Servers.LuritsFolder, Installation.Emis, "received", sent)));
		school.Run();
		Assert.Contains("Received feedback for '" + Path.Combine(school.Files, "sent", sent) + "'", school.SchoolLog);
		Assert.Contains(sent.Replace("LURITSInterface", "LURITSFeedbackFile"), school.In("receiving"));
		Assert.Contains(sent.Replace("LURITSInterface", "LURITSProcessedFile"), school.In("sent"));
		Assert.Contains("Received report for", school.SchoolLog);
		Assert.Contains("LURITSFeedbackFile_700123456_Tx9_20261201_0800.txt", school.In("errors"));
	}

	[Fact]
	public void AWrongHttpPasswordSendsNothing()
	{
		Installation school = new();
		school.Configure(changes: ("TransmissionPassword", "wrong"));
		school.Run();
		Assert.Empty(school.In("sent"));
		Assert.Contains("401 Unauthorized", school.SchoolLog);
		Assert.Contains("401 Unauthorized", school.SystemLog);
	}

	[Fact]
	public void FtpUploadsEachFile()
	{
		Installation school = new();
		Directory.CreateDirectory(Path.Combine(Servers.FtpFolder, "upload"));
		school.Configure(changes: Ftp("TransmissionPassword", Servers.Password));
		school.Run();
		string sent = school.In("sent")[0];
		Assert.Contains("Sent interface file '" + Path.Combine(school.Files, sent) + "' via FTP", school.SchoolLog);
		Assert.True(File.Exists(Path.Combine(Servers.FtpFolder, "upload", sent)));
	}

	[Fact]
	public void AWrongFtpPasswordSendsNothing()
	{
		Installation school = new();
		school.Configure(changes: Ftp("TransmissionPassword", "wrong"));
		school.Run();
		Assert.Contains("FTP login did not succeed for host address '127.0.0.1' port '" + Servers.Ftp.Value + "'", school.SchoolLog);
		Assert.Empty(school.In("sent"));
	}

	[Fact]
	public void AnUnknownTransmissionMediumIsRefused()
	{
		Installation school = new();
		school.Configure(changes: ("TransmissionMedium", "smtp"));
		school.Run();
		Assert.Contains("The mode of transmission 'smtp' is invalid", school.SchoolLog);
	}

	static (string, string)[] Ftp(string node, string value) => new[]
	{
		("TransmissionMedium", "ftp"), ("TransmissionHostURL", "127.0.0.1"), ("TransmissionPort", Servers.Ftp.Value.ToString()),
		("TransmissionFTPDirectory", "upload"), (node, value),
	};
}
