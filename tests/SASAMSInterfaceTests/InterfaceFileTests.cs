using System.Xml;
using Xunit;

namespace SASAMSInterfaceTests;

public class InterfaceFileTests
{
	[Fact]
	public void EachSchoolRunWritesTheNextTxFileAndBacksUpTheRegister()
	{
		Installation school = new();
		school.Configure();
		school.Run();
		school.Run();
		string[] sent = school.In("sent");
		Assert.Matches(@"^LURITSInterface_700123456_Tx2_\d{8}_\d{4}\.xml$", sent[0]);
		Assert.Matches(@"^LURITSProcessedFile_700123456_Tx1_\d{8}_\d{4}\.xml$", sent[1]);
		XmlDocument file = new();
		file.Load(Path.Combine(school.Files, "sent", sent[0]));
		Assert.Equal(3, file.SelectNodes("/sasams/Learner").Count);
		Assert.Equal(2, school.Register());
		Assert.Equal(2, school.Register(Path.Combine(school.AppData, "backup/SASAMSInterfaceControlSchool.mdb")));
	}

	[Fact]
	public void ANewerBackupOfTheRegisterIsRestoredFirst()
	{
		Installation school = new();
		school.Configure();
		string backup = Path.Combine(school.AppData, "backup/SASAMSInterfaceControlSchool.mdb");
		Directory.CreateDirectory(Path.GetDirectoryName(backup));
		File.Copy(school.ControlDatabase, backup);
		Installation.Sql(backup, "INSERT INTO TransmissionRegister VALUES ('700123456', 5)");
		File.SetLastWriteTime(backup, DateTime.Now.AddMinutes(1));
		school.Run();
		Assert.Matches("_Tx6_", school.In("sent")[0]);
	}

	[Fact]
	public void SchoolDataProblemsAreLogged()
	{
		Installation school = new();
		school.Configure("no-learners.xml");
		Installation.Sql(school.Database, "DELETE FROM Learner; UPDATE School SET EmisNumber = '12345'");
		string elsewhere = Path.Combine(school.Base, "elsewhere");
		school.Configure("missing.xml", ("DatabasePath", school.Database + ".gone"), ("InterfaceFilesPath", elsewhere));
		school.Run();
		Assert.Contains("No Data Found For Export, EMIS:  12345", school.SystemLog);
		Assert.Contains("Invalid EMIS Number 12345", school.SystemLog);
		Assert.Contains("not found - assuming that it's already been processed", File.ReadAllText(Directory.GetFiles(Path.Combine(elsewhere, "logs"))[0]));
		Assert.Empty(school.In("sent"));
		Assert.Null(school.Register());
	}

	[Fact]
	public void MissingConfigurationArgumentsAreRefused()
	{
		Installation school = new();
		school.Configure("no-environment.xml", ("ProcessingEnvironment", ""));
		school.Configure("no-database.xml", ("DatabasePath", ""));
		school.Run();
		Assert.Contains("no-environment.xml' cannot continue - missing processing environment argument", school.SystemLog);
		Assert.Contains("no-database.xml' cannot continue - missing school database/file path arguments", school.SystemLog);
	}

	[Fact]
	public void ProvinceFeedbackRaisesTheRegister()
	{
		Installation province = new("p");
		province.Configure();
		Installation.Sql(province.Database, "UPDATE School SET SchoolStatusId = 7");
		Directory.CreateDirectory(Path.Combine(province.Files, "receiving"));
		File.WriteAllText(Path.Combine(province.Files, "receiving/LURITSFeedbackFile_700123456_Tx5_20261201_0800.xml"), "<sasams><EmisNumber>700123456</EmisNumber><TxSequenceNumber>5</TxSequenceNumber></sasams>");
		province.Run();
		Assert.Equal(5, province.Register());
		province.Run();
		Assert.Contains(province.In("sent"), name => name.Contains("_Tx6_"));
		Assert.True(File.Exists(Path.Combine(province.AppData, "backup/SASAMSInterfaceControlProvince.mdb")));
	}

	[Fact]
	public void AProvinceSchoolThatFailsIsSetAside()
	{
		Installation province = new("p");
		string configuration = province.Configure();
		Installation.Sql(province.Database, "DROP TABLE School");
		province.Run();
		Assert.True(File.Exists(Path.Combine(province.Base, "SASAMSInterfaceProvinceFailedConfigurations/school.xml")));
		Assert.False(File.Exists(configuration));
		Assert.False(File.Exists(province.Database));
		Assert.Contains("no such table: School", province.SystemLog);
	}

	[Fact]
	public void PopFilesWaitingInTheirEmisFolderAreSent()
	{
		string emisFolder = Path.Combine(Path.GetTempPath(), "pop" + Guid.NewGuid().ToString("N"), "SASAMSInterface/SASAMSInterfacePOP/SASAMSInterfacePOPFiles", Installation.Emis);
		Installation pop = new("o", emisFolder);
		pop.Configure();
		pop.Configure("outside.xml", ("InterfaceFilesPath", pop.Base));
		string name = "POPInterface_700123456_Tx3_20261201_0800.xml";
		File.WriteAllText(Path.Combine(emisFolder, name), "<sasams><EmisNumber>700123456</EmisNumber><TxSequenceNumber>3</TxSequenceNumber></sasams>");
		pop.Run();
		Assert.Equal(new[] { name }, pop.In("sent"));
		Assert.True(File.Exists(Path.Combine(Servers.LuritsFolder, Installation.Emis, "received", name)));
		Assert.Contains("The interface files path is invalid", pop.SystemLog);
	}
}
