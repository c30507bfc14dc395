using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SASAMSInterfaceTests;

// One school installation laid out as the program finds it: AppData under /usr/share (wiped first),
// a working folder, a school configuration folder, a school database and its interface files folder.
public class Installation
{
	public static readonly string Root = FindRoot();
	static readonly string Configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;

	// The built assembly of a project of this solution, in the tests' own configuration.
	public static string Built(string project, string assembly) => Path.Combine(Root, project, "bin", Configuration, "net10.0", assembly + ".dll");
	public const string Emis = "700123456";

	public readonly string Env, AppData, SysConfig, ControlDatabase, Base, Work, Configs, Database, Files;

	public Installation(string env = "s", string filesPath = null)
	{
		Env = env;
		string name = env == "o" ? "POP" : env == "p" ? "Province" : "School";
		AppData = "/usr/share/BralaRel/SASAMSInterface/SASAMSInterface" + name;
		SysConfig = Path.Combine(AppData, "Control" + name + "Interface");
		ControlDatabase = Path.Combine(SysConfig, "SASAMSInterfaceControl" + name + ".mdb");
		if (Directory.Exists(AppData))
		{
			Directory.Delete(AppData, true);
		}
		Directory.CreateDirectory(SysConfig);
		Sql(ControlDatabase, File.ReadAllText(Path.Combine(Root, "src/SASAMSInterfaceCLB/SASAMSInterfaceControl.sql")));
		Base = Directory.CreateTempSubdirectory("sasams").FullName;
		Work = Directory.CreateDirectory(Path.Combine(Base, "work")).FullName;
		Configs = Directory.CreateDirectory(Path.Combine(Base, "configs")).FullName;
		Files = Directory.CreateDirectory(filesPath ?? Path.Combine(Base, "files")).FullName;
		Database = Path.Combine(Base, "school.mdb");
		Sql(Database, File.ReadAllText(Path.Combine(Root, "stubs/SASAMSSchool.sql")));
		if (env != "s")
		{
			File.WriteAllText(Path.Combine(Work, env == "o" ? "POP.txt" : "Prov.txt"), "");
		}
		SystemConfiguration("<ConfigurationPath>" + Configs + "</ConfigurationPath>");
	}

	public void SystemConfiguration(string nodes) => File.WriteAllText(Path.Combine(SysConfig, "SASAMSInterfaceConfiguration.xml"), "<sasams>" + nodes + "</sasams>");

	// Writes configs/<file> from the defaults (HTTP to the LURITS stand-in) with the given nodes replaced.
	public string Configure(string file = "school.xml", params (string Node, string Value)[] changes)
	{
		Dictionary<string, string> nodes = new()
		{
			["ProcessingEnvironment"] = Env, ["DatabasePath"] = Database, ["DatabaseUsername"] = "Admin", ["DatabasePassword"] = "",
			["InterfaceFilesPath"] = Files, ["TransmissionMedium"] = "http", ["TransmissionHostURL"] = Servers.Lurits.Value,
			["TransmissionPort"] = "", ["TransmissionFTPDirectory"] = "", ["TransmissionUsername"] = Servers.User, ["TransmissionPassword"] = Servers.Password,
		};
		foreach ((string node, string value) in changes)
		{
			nodes[node] = value;
		}
		string path = Path.Combine(Configs, file);
		File.WriteAllText(path, "<sasams>" + string.Concat(nodes.Select(n => "<" + n.Key + ">" + n.Value + "</" + n.Key + ">")) + "</sasams>");
		return path;
	}

	// Runs the program from the working folder with empty standard input; returns what it printed.
	public string Run()
	{
		ProcessStartInfo info = new("dotnet") { WorkingDirectory = Work, RedirectStandardInput = true, RedirectStandardOutput = true };
		info.ArgumentList.Add(Built("src/SASAMSInterfaceCMD", "SASAMSInterfaceCMD"));
		using Process process = Process.Start(info);
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		Assert.True(process.WaitForExit(120000));
		return output;
	}

	public string SystemLog => File.ReadAllText(Path.Combine(SysConfig, "SASAMSInterfaceSystem.log"));
	public string SchoolLog => string.Concat(Directory.GetFiles(Path.Combine(Files, "logs")).Order().Select(File.ReadAllText));
	public string[] In(string folder) => Directory.GetFiles(Path.Combine(Files, folder)).Select(Path.GetFileName).Order().ToArray();
	public long? Register(string database = null) => (long?)Scalar(database ?? ControlDatabase, "SELECT TxSequenceNumber FROM TransmissionRegister WHERE EmisNumber = '" + Emis + "'");

	public static void Sql(string database, string sql) => Scalar(database, sql);

	static object Scalar(string database, string sql)
	{
		using SqliteConnection connection = new("Data Source=" + database + ";Pooling=False");
		connection.Open();
		using SqliteCommand command = new(sql, connection);
		return command.ExecuteScalar();
	}

	static string FindRoot()
	{
		string dir = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(dir, "SASAMSInterface.sln")))
		{
			dir = Path.GetDirectoryName(dir.TrimEnd('/'));
		}
		return dir;
	}
}

// The LURITS stand-in and the FTP server, started once on free loopback ports and stopped when the tests end.
public static class Servers
{
	public const string User = "sasams", Password = "secret";
	public static readonly string LuritsFolder = Directory.CreateTempSubdirectory("lurits").FullName;
	public static readonly string FtpFolder = Directory.CreateTempSubdirectory("ftp").FullName;
	static readonly List<Process> started = new();

	public static readonly Lazy<string> Lurits = new(() =>
	{
		int port = Start("dotnet", Installation.Built("stubs/LURITSServer", "LURITSServer"), "--urls", "http://127.0.0.1:{0}", "--folder", LuritsFolder, "--user", User, "--password", Password);
		return "http://127.0.0.1:" + port;
	});

	public static readonly Lazy<int> Ftp = new(() => Start("/usr/bin/python3", "-m", "pyftpdlib", "-i", "127.0.0.1", "-p", "{0}", "-u", User, "-P", Password, "-d", FtpFolder, "-w"));

	static int Start(string program, params string[] arguments)
	{
		TcpListener listener = new(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		ProcessStartInfo info = new(program) { RedirectStandardOutput = true, RedirectStandardError = true };
		foreach (string argument in arguments)
		{
			info.ArgumentList.Add(string.Format(argument, port));
		}
		Process process = Process.Start(info);
		process.BeginOutputReadLine();
		process.BeginErrorReadLine();
		if (started.Count == 0)
		{
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => started.ForEach(p => p.Kill(true));
		}
		started.Add(process);
		for (int i = 0; i < 300; i++)
		{
			try
			{
				using TcpClient client = new("127.0.0.1", port);
				return port;
			}
			catch (SocketException)
			{
				Thread.Sleep(100);
			}
		}
		throw new TimeoutException(program + " did not listen on port " + port);
	}
}
