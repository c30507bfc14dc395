using Microsoft.VisualBasic.CompilerServices;

namespace SASAMSInterfacePrj
{
	[global::Microsoft.VisualBasic.CompilerServices.StandardModule]
	internal sealed class SASAMSInterfaceMainCMD
	{
		private static global::SASAMSInterfaceCLBPrj.SASamsInterfaceXMLProcessor xmlp;

		private static global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor interfaceProcessor;

		private static global::System.IO.StreamWriter writestream;

		private static global::System.IO.StreamWriter writestreamSystem;

		private static string configurationFilePath;

		private static string emisNumber;

		private static string schoolStatusId;

		private static string processingEnvironment;

		private static string processingMessage;

		private static string dateNow;

		private static string[] xmlArgs = new string[11];

		private static bool DataFoundForExport = false;

		private static global::System.Collections.ArrayList ErrorDBs = new global::System.Collections.ArrayList();

		[global::System.STAThread]
		public static void Main(string[] cmdArgs)
		{
			bool configurationFileFound = false;
			bool controlBackupChecked = false;
			int failedSchools = 0;
			int succeededSchools = 0;
			global::System.Console.ForegroundColor = global::System.ConsoleColor.Red;
			global::System.Console.BackgroundColor = global::System.ConsoleColor.White;
			global::System.Console.Clear();
			global::System.Console.Title = "SASAMS Interface Processor";
			global::System.Console.WriteLine(global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm"));
			try
			{
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem = new global::System.IO.StreamWriter(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getSysConfigPath() + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceSystem.log", true);
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Batch processing started");
				if (Conversions.ToBoolean(Operators.NotObject(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getConfigurationPath(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getSysConfigPath() + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceConfiguration.xml"))))
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Processing cannot continue - missing system configuration path");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Batch processing ended");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.Close();
					return;
				}
				else
				{
					if (global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.FileExists(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getAppDataPath() + global::System.IO.Path.DirectorySeparatorChar + "backup" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControl.mdb"))
					{
						global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.DeleteFile(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getAppDataPath() + global::System.IO.Path.DirectorySeparatorChar + "backup" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControl.mdb");
					}
					global::System.Collections.Generic.IEnumerator<string> enumerator = null;
					try
					{
						enumerator = global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.GetFiles(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.configurationFilePath).GetEnumerator();
						while (enumerator.MoveNext())
						{
							string current = enumerator.Current;
							configurationFileFound = true;
							if (Conversions.ToBoolean(Operators.NotObject(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getSchoolConfiguration(current.Trim()))))
							{
								global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
								global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Processing for school configuration file '" + current.Trim() + "' cannot continue - missing system configuration arguments");
								failedSchools = checked(failedSchools + 1);
							}
							else
							{
								if (!controlBackupChecked)
								{
									if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "o", false) == 0)
									{
										global::System.IO.FileInfo fileInfo = new global::System.IO.FileInfo(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getAppDataPath() + global::System.IO.Path.DirectorySeparatorChar + "backup" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlPOP.mdb");
										global::System.IO.FileInfo fileInfo2 = new global::System.IO.FileInfo(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getSysConfigPath() + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlPOP.mdb");
										if (fileInfo.Exists && (!fileInfo2.Exists || global::System.DateTime.Compare(fileInfo.LastWriteTime, fileInfo2.LastWriteTime) > 0))
										{
											global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.CopyFile(fileInfo.FullName, fileInfo2.FullName, true);
										}
									}
									if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "p", false) == 0)
									{
										global::System.IO.FileInfo fileInfo = new global::System.IO.FileInfo(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getAppDataPath() + global::System.IO.Path.DirectorySeparatorChar + "backup" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlProvince.mdb");
										global::System.IO.FileInfo fileInfo2 = new global::System.IO.FileInfo(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getSysConfigPath() + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlProvince.mdb");
										if (fileInfo.Exists && (!fileInfo2.Exists || global::System.DateTime.Compare(fileInfo.LastWriteTime, fileInfo2.LastWriteTime) > 0))
										{
											global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.CopyFile(fileInfo.FullName, fileInfo2.FullName, true);
										}
									}
									if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "s", false) == 0)
									{
										global::System.IO.FileInfo fileInfo = new global::System.IO.FileInfo(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getAppDataPath() + global::System.IO.Path.DirectorySeparatorChar + "backup" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlSchool.mdb");
										global::System.IO.FileInfo fileInfo2 = new global::System.IO.FileInfo(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getSysConfigPath() + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlSchool.mdb");
										if (fileInfo.Exists && (!fileInfo2.Exists || global::System.DateTime.Compare(fileInfo.LastWriteTime, fileInfo2.LastWriteTime) > 0))
										{
											global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.CopyFile(fileInfo.FullName, fileInfo2.FullName, true);
										}
									}
									controlBackupChecked = true;
								}
								if (Conversions.ToBoolean(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processSchool(current)))
								{
									succeededSchools = checked(succeededSchools + 1);
								}
								else
								{
									failedSchools = checked(failedSchools + 1);
									if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "p", false) == 0)
									{
										string text = current.Substring(checked(current.LastIndexOf(global::System.IO.Path.DirectorySeparatorChar) + 1));
										string text2 = current.Substring(0, checked(current.LastIndexOf(global::System.IO.Path.DirectorySeparatorChar) - 1));
										text2 = text2.Substring(0, text2.LastIndexOf(global::System.IO.Path.DirectorySeparatorChar)) + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceProvinceFailedConfigurations" + global::System.IO.Path.DirectorySeparatorChar;
										global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.MoveFile(current, text2 + text, true);
										if (global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.FileExists(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1].Trim()))
										{
											try
											{
												global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.DeleteFile(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1].Trim());
											}
											catch (global::System.Exception ex)
											{
												global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
												global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.ErrorDBs.Add(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1].Trim());
												global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
											}
										}
									}
								}
							}
						}
					}
					finally
					{
						if (enumerator != null)
						{
							enumerator.Dispose();
						}
					}
					if (!configurationFileFound)
					{
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "No configuration files found for school processing");
						global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "No configuration files found for school processing");
					}
					if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "o", false) == 0)
					{
						global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.CopyFile(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getSysConfigPath() + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlPOP.mdb", global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getAppDataPath() + global::System.IO.Path.DirectorySeparatorChar + "backup" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlPOP.mdb", true);
					}
					if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "p", false) == 0)
					{
						global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.CopyFile(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getSysConfigPath() + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlProvince.mdb", global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getAppDataPath() + global::System.IO.Path.DirectorySeparatorChar + "backup" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlProvince.mdb", true);
					}
					if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "s", false) == 0)
					{
						global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.CopyFile(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getSysConfigPath() + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlSchool.mdb", global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getAppDataPath() + global::System.IO.Path.DirectorySeparatorChar + "backup" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceControlSchool.mdb", true);
					}
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Processing terminated normally for " + Conversions.ToString(succeededSchools) + " school(s)");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Processing terminated abnormally for " + Conversions.ToString(failedSchools) + " school(s)");
					global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Processing terminated abnormally for " + Conversions.ToString(failedSchools) + " school(s)");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Batch processing ended");
					global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Batch processing ended");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.deleteErrorDBs();
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.Close();
				}
			}
			catch (global::System.Exception ex3)
			{
				global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex3);
				global::System.Exception ex4 = ex3;
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem?.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Processing cannot continue - " + ex4.Message + ex4.StackTrace);
				global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Processing cannot continue - " + ex4.Message + ex4.StackTrace);
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem?.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Batch processing ended");
				global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Batch processing ended");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem?.Close();
				global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			global::System.Console.WriteLine();
			global::System.Console.WriteLine();
			global::System.Console.Write("Press Any Key to Close...");
			global::System.Console.ReadLine();
		}

		public static void deleteErrorDBs()
		{
			foreach (object current in global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.ErrorDBs)
			{
				string text = Conversions.ToString(current);
				if (global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.FileExists(text))
				{
					try
					{
						global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.DeleteFile(text);
					}
					catch (global::System.Exception ex)
					{
						global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine("Could not remove file : " + text + " please remove after completion after updated folder.");
						global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
					}
				}
			}
		}

		private static object getConfigurationPath(string configurationFile)
		{
			object result;
			try
			{
				global::SASAMSInterfaceCLBPrj.SASamsInterfaceXMLProcessor sASamsInterfaceXMLProcessor = new global::SASAMSInterfaceCLBPrj.SASamsInterfaceXMLProcessor();
				sASamsInterfaceXMLProcessor.createDocument();
				sASamsInterfaceXMLProcessor.getDocument(configurationFile, "sasams");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.configurationFilePath = sASamsInterfaceXMLProcessor.getAnyNodeValue("//ConfigurationPath");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.configurationFilePath == null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			catch (global::System.Exception ex)
			{
				global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				global::System.Exception ex2 = ex;
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Processing cannot continue - " + ex2.Message);
				result = false;
				global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			return result;
		}

		private static object getSchoolConfiguration(string schoolConfigurationFile)
		{
			object result;
			try
			{
				global::SASAMSInterfaceCLBPrj.SASamsInterfaceXMLProcessor sASamsInterfaceXMLProcessor = new global::SASAMSInterfaceCLBPrj.SASamsInterfaceXMLProcessor();
				sASamsInterfaceXMLProcessor.createDocument();
				sASamsInterfaceXMLProcessor.getDocument(schoolConfigurationFile, "sasams");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[0] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//ProcessingEnvironment");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[0] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[0] = "";
				}
				else
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[0];
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//DatabasePath");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1] = "";
				}
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1].Length > 0 && global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.FileExists(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1]))
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine("****************************************************************************************************************");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Using database '" + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1] + "' specified in configuration file");
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[2] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//DatabaseUsername");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[2] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[2] = "";
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[3] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//DatabasePassword");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[3] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[3] = "";
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//InterfaceFilesPath");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4] = "";
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[5] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//TransmissionMedium");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[5] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[5] = "";
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[6] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//TransmissionHostURL");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[6] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[6] = "";
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[7] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//TransmissionPort");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[7] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[7] = "";
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[8] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//TransmissionFTPDirectory");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[8] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[8] = "";
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[9] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//TransmissionUsername");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[9] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[9] = "";
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[10] = sASamsInterfaceXMLProcessor.getAnyNodeValue("//TransmissionPassword");
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[10] == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[10] = "";
				}
				result = true;
			}
			catch (global::System.Exception ex)
			{
				global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				global::System.Exception ex2 = ex;
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Processing cannot continue - " + ex2.Message);
				result = false;
				global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			return result;
		}

		private static object processSchool(string schoolConfigurationfile)
		{
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage = null;
			if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[0].Length > 0)
			{
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[0].Trim().ToLower();
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment.Length != 1 | (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "o", false) != 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "p", false) != 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "s", false) != 0))
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(string.Concat(new string[]
					{
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow,
						"  ",
						"ERROR",
						" ",
						"Processing for school configuration file '",
						schoolConfigurationfile.Trim(),
						"' cannot continue - the processing environment value '",
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment,
						"' is invalid"
					}));
					return false;
				}
			}
			else
			{
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Processing for school configuration file '" + schoolConfigurationfile.Trim() + "' cannot continue - missing processing environment argument");
				return false;
			}
			if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "o", false) != 0)
			{
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1].Length > 0 & global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].Length > 0)
				{
					if (!global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.DirectoryExists(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].Trim() + global::System.IO.Path.DirectorySeparatorChar + "logs"))
					{
						global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.CreateDirectory(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].Trim() + global::System.IO.Path.DirectorySeparatorChar + "logs");
					}
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyyMMdd_HHmm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream = new global::System.IO.StreamWriter(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].Trim() + global::System.IO.Path.DirectorySeparatorChar + "logs" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceSchool_" + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + ".log");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "School processing started using database " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1]);
					global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "School processing started using database " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1]);
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Starting interface file processing");
					global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Starting interface file processing");
					if (!global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.FileExists(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1]))
					{
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Database '" + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1] + "' not found - assuming that it's already been processed");
					}
					else
					{
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.createInterface(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[1], global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[2], global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[3], global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4]);
						if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage != null)
						{
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage);
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage);
							global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage);
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Interface file processing completed with errors for EMIS " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber);
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Interface file processing completed with errors for EMIS " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber);
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.Close();
							return false;
						}
						if (!global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.DataFoundForExport)
						{
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "No Data Found For Export, EMIS:  " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber);
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "No Data Found For Export, EMIS:  " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber);
						}
					}
				}
				else
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Processing for school configuration file '" + schoolConfigurationfile.Trim() + "' cannot continue - missing school database/file path arguments");
					return false;
				}
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage == null)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Interface file processing completed");
					global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Interface file processing completed");
				}
			}
			else
			{
				if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].Length <= 0)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Processing for POP configuration file '" + schoolConfigurationfile.Trim() + "' cannot continue - missing file path argument");
					return false;
				}
				if (!global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.DirectoryExists(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].Trim() + global::System.IO.Path.DirectorySeparatorChar + "logs"))
				{
					global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.CreateDirectory(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].Trim() + global::System.IO.Path.DirectorySeparatorChar + "logs");
				}
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyyMMdd_HHmm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream = new global::System.IO.StreamWriter(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].Trim() + global::System.IO.Path.DirectorySeparatorChar + "logs" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfacePOP_" + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + ".log");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "School processing started");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "School processing started");
				global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "School processing started");
				int num = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].ToLower().LastIndexOf(global::System.IO.Path.DirectorySeparatorChar);
				if (num > 0 & global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].Contains(global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterface" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfacePOP" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfacePOPFiles" + global::System.IO.Path.DirectorySeparatorChar))
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "POP file processing started");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4].Substring(checked(num + 1));
					try
					{
						num = Conversions.ToInteger(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber);
					}
					catch (global::System.Exception ex)
					{
						global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "The EMIS folder is invalid ");
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "POP file processing completed with errors");
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "School processing ended");
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "School processing ended");
						global::System.Console.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "School processing ended");
						global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.Close();
						return false;
					}
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId = "9";
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "POP file processing completed successfully");
				}
				else
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "The interface files path is invalid  (POP files must be in pre-created folders)");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "POP file processing completed with errors");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "School processing ended");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.Close();
					return false;
				}
			}
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Starting file transmission processing");
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage = null;
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.postFile(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4], global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[5], global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[6], global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[8], global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[9], global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[10], global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[7]);
			if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage != null)
			{
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage);
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage);
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "File transmission processing completed with errors");
			}
			else
			{
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "File transmission processing completed");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(string.Concat(new string[]
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow,
					"  ",
					"INFO",
					"  ",
					"Processing completed successfully for EMIS '",
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber,
					"', school status '",
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId,
					"', environment '",
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment,
					"'"
				}));
			}
			if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "p", false) == 0 & global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor != null)
			{
				global::System.Collections.Generic.IEnumerator<string> enumerator = null;
				try
				{
					enumerator = global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.GetFiles(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlArgs[4] + global::System.IO.Path.DirectorySeparatorChar + "receiving").GetEnumerator();
					while (enumerator.MoveNext())
					{
						string current = enumerator.Current;
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlp = new global::SASAMSInterfaceCLBPrj.SASamsInterfaceXMLProcessor();
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlp.createDocument();
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlp.getDocument(current, "sasams");
						global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.checkTxSequenceNumbers(current, global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.xmlp);
					}
				}
				finally
				{
					if (enumerator != null)
					{
						enumerator.Dispose();
					}
				}
			}
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "School processing ended");
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor = null;
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.Close();
			return true;
		}

		private static void createInterface(string databasePath, string databaseUserId, string databasePassword, string filePath)
		{
			bool validEmisNumber = true;
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor = new global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor();
			string errorMessage = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.createInterfaceFiles(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getSysConfigPath(), databasePath.Trim(), databaseUserId, databasePassword, filePath.Trim(), global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment);
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getEmisNumber;
			if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber.Length != 9 || !int.TryParse(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber, out var _) || global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber.StartsWith("0"))
			{
				validEmisNumber = false;
			}
			if (Operators.CompareString(errorMessage, "", false) == 0)
			{
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getSchoolStatusId;
				if (!validEmisNumber)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Invalid EMIS Number " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber);
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + " " + "Invalid EMIS Number " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber);
				}
			}
			else
			{
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage = errorMessage;
				if (!validEmisNumber)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage + " And invalid EMIS Number " + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber;
				}
			}
			global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.DataFoundForExport = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.DataFoundForExport;
		}

		private static void postFile(string filePath, string postMode, string serverAddress, string rootDirectory, string userId, string userPassword, string serverPort)
		{
			global::System.Collections.ArrayList sentFiles = new global::System.Collections.ArrayList();
			bool flag = true;
			if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "o", false) == 0)
			{
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor = new global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor();
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.createPOPTransmissionRegister(filePath);
			}
			int num = 0;
			int num2 = 0;
			int num4 = 0;
			try
			{
				if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId, "9", false) == 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "o", false) == 0 | (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId, "1", false) == 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "s", false) == 0) | (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId, "7", false) == 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "p", false) == 0) | (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId, "8", false) == 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "p", false) == 0))
				{
					if (Operators.CompareString(postMode, "ftp", false) == 0)
					{
						global::SASAMSInterfaceCLBPrj.SASAMSInterfaceFTPProcessor sASAMSInterfaceFTPProcessor = new global::SASAMSInterfaceCLBPrj.SASAMSInterfaceFTPProcessor(serverAddress.Trim(), rootDirectory.Trim(), userId.Trim(), userPassword.Trim(), Conversions.ToInteger(serverPort.Trim()));
						int i = 0;
						int num3 = checked(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFileNames.Length - 1);
						for (i = 0; i <= num3; i = checked(i + 1))
						{
							if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i] != null && Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].Trim(), "", false) != 0)
							{
								try
								{
									if (sASAMSInterfaceFTPProcessor.Login())
									{
										sASAMSInterfaceFTPProcessor.UploadFile(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].Trim());
										global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.MoveFile(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i], filePath + global::System.IO.Path.DirectorySeparatorChar + "sent" + global::System.IO.Path.DirectorySeparatorChar + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].Trim().Substring(checked(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].LastIndexOf(global::System.IO.Path.DirectorySeparatorChar) + 1)), true);
										num = checked(num + 1);
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Sent interface file '" + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i] + "' via FTP");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Number of interface files sent so far = " + Conversions.ToString(num));
										continue;
									}
									global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage = "FTP login did not succeed for host address '" + serverAddress + "' port '" + serverPort + "'";
								}
								catch (global::System.Exception ex)
								{
									global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
									global::System.Exception ex2 = ex;
									global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage = ex2.Message;
									global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
								}
								return;
							}
						}
					}
					else
					{
						if (Operators.CompareString(postMode, "http", false) != 0)
						{
							global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage = "The mode of transmission '" + postMode + "' is invalid";
							return;
						}
						int i = 0;
						int num3 = checked(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFileNames.Length - 1);
						for (i = 0; i <= num3; i = checked(i + 1))
						{
							if (!(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFileNames[i] == null) & !(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i] == null) && !(Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFileNames[i].Trim(), "", false) == 0) & !(Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].Trim(), "", false) == 0))
							{
								flag = true;
								try
								{
									string text = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFileNames[i].Trim();
									string text2 = text.Substring(checked(text.IndexOf("_") + 1));
									text2 = text2.Remove(text2.IndexOf("_"));
									if (Operators.CompareString(text2, null, false) == 0)
									{
										flag = false;
									}
									else if (Operators.CompareString(text2, "", false) == 0)
									{
										flag = false;
									}
									num4 = Conversions.ToInteger(text2);
									string text3 = text.Substring(checked(text.IndexOf("_Tx") + 3));
									text3 = text3.Remove(text3.IndexOf("_"));
									num4 = Conversions.ToInteger(text3);
									if (!text.Contains("_" + text2 + "_Tx" + text3 + "_"))
									{
										flag = false;
									}
									string text4 = text.Remove(text.LastIndexOf("_"));
									text4 = text4.Substring(checked(text4.LastIndexOf("_") + 1));
									num4 = Conversions.ToInteger(text4);
									if (text4.Length != 8)
									{
										flag = false;
									}
									string text5 = text.Substring(checked(text.LastIndexOf("_") + 1));
									text5 = text5.Remove(text5.IndexOf(".xml"));
									num4 = Conversions.ToInteger(text5);
									if (text5.Length != 4)
									{
										flag = false;
									}
									if (!text.EndsWith("_" + text2 + "_Tx" + text3 + "_" + text4 + "_" + text5 + ".xml"))
									{
										flag = false;
									}
									string text6 = text.Remove(text.LastIndexOf("_" + text2 + "_Tx" + text3 + "_" + text4 + "_" + text5 + ".xml"));
									try
									{
										num4 = Conversions.ToInteger(text6);
										flag = false;
									}
									catch (global::System.Exception ex)
									{
										global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
										global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
									}
									if (text6.Contains("_"))
									{
										flag = false;
									}
									string text7 = text6.Replace("Interface", "");
									if (Operators.CompareString(text7, "", false) == 0)
									{
										flag = false;
									}
								}
								catch (global::System.Exception ex2)
								{
									global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex2);
									flag = false;
									global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
								}
								if (!flag)
								{
									global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.MoveFile(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i], filePath + global::System.IO.Path.DirectorySeparatorChar + "errors" + global::System.IO.Path.DirectorySeparatorChar + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].Trim().Substring(checked(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].LastIndexOf(global::System.IO.Path.DirectorySeparatorChar) + 1)), true);
									global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
									global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + "  " + "Invalid file name \"" + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].Trim().Substring(checked(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].LastIndexOf(global::System.IO.Path.DirectorySeparatorChar) + 1)) + "\" moved to errors");
									global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "ERROR" + "  " + "Invalid file name \"" + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].Trim().Substring(checked(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].LastIndexOf(global::System.IO.Path.DirectorySeparatorChar) + 1)) + "\" moved to errors");
								}
								else
								{
									try
									{
										global::SASAMSInterfaceCLBPrj.SASamsInterfaceHTTPProcessor sASamsInterfaceHTTPProcessor = new global::SASAMSInterfaceCLBPrj.SASamsInterfaceHTTPProcessor(serverAddress.Trim(), "UpdateFileSystemAction");
										sASamsInterfaceHTTPProcessor.sendFile(userId.Trim(), userPassword.Trim(), global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFileNames[i].Trim(), global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].Trim(), global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber);
										global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.MoveFile(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i], filePath + global::System.IO.Path.DirectorySeparatorChar + "sent" + global::System.IO.Path.DirectorySeparatorChar + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].Trim().Substring(checked(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].LastIndexOf(global::System.IO.Path.DirectorySeparatorChar) + 1)), true);
										num = checked(num + 1);
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Sent interface file '" + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i] + "' via HTTP");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Sent interface file '" + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i] + "' via HTTP");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Number of interface files sent so far = " + Conversions.ToString(num));
										sentFiles.Add(filePath + global::System.IO.Path.DirectorySeparatorChar + "sent" + global::System.IO.Path.DirectorySeparatorChar + global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].Trim().Substring(checked(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.interfaceProcessor.getFilePaths[i].LastIndexOf(global::System.IO.Path.DirectorySeparatorChar) + 1)));
									}
									catch (global::System.Exception ex3)
									{
										global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex3);
										global::System.Exception ex4 = ex3;
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage = ex4.Message;
										global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
										return;
									}
								}
							}
						}
					}
				}
				sentFiles.Sort();
				if (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId, "9", false) == 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "o", false) == 0 | (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId, "1", false) == 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "s", false) == 0) | (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId, "3", false) == 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "p", false) == 0) | (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId, "7", false) == 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "p", false) == 0) | (Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.schoolStatusId, "8", false) == 0 & Operators.CompareString(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment, "s", false) == 0))
				{
					global::System.Collections.Generic.IEnumerator<string> enumerator = null;
					try
					{
						enumerator = global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.GetFiles(filePath + global::System.IO.Path.DirectorySeparatorChar + "sent").GetEnumerator();
						while (enumerator.MoveNext())
						{
							string current = enumerator.Current;
							int num3 = sentFiles.BinarySearch(current);
							if (num3 < 0)
							{
								string text = null;
								string text13 = null;
								try
								{
									text = current.Trim().Substring(checked(current.LastIndexOf(global::System.IO.Path.DirectorySeparatorChar) + 1));
									string text8 = text.Substring(checked(text.IndexOf("_") + 1));
									text8 = text8.Remove(text8.IndexOf("_"));
									if (Operators.CompareString(text8, null, false) == 0)
									{
										continue;
									}
									if (Operators.CompareString(text8, "", false) == 0)
									{
										continue;
									}
									num4 = Conversions.ToInteger(text8);
									string text9 = text.Substring(checked(text.IndexOf("_Tx") + 3));
									text9 = text9.Remove(text9.IndexOf("_"));
									num4 = Conversions.ToInteger(text9);
									if (!text.Contains("_" + text8 + "_Tx" + text9 + "_"))
									{
										continue;
									}
									string text10 = text.Remove(text.LastIndexOf("_"));
									text10 = text10.Substring(checked(text10.LastIndexOf("_") + 1));
									num4 = Conversions.ToInteger(text10);
									if (text10.Length != 8)
									{
										continue;
									}
									string text11 = text.Substring(checked(text.LastIndexOf("_") + 1));
									text11 = text11.Remove(text11.IndexOf(".xml"));
									num4 = Conversions.ToInteger(text11);
									if (text11.Length != 4)
									{
										continue;
									}
									if (!text.EndsWith("_" + text8 + "_Tx" + text9 + "_" + text10 + "_" + text11 + ".xml"))
									{
										continue;
									}
									string text12 = text.Remove(text.LastIndexOf("_" + text8 + "_Tx" + text9 + "_" + text10 + "_" + text11 + ".xml"));
									try
									{
										num4 = Conversions.ToInteger(text12);
										continue;
									}
									catch (global::System.Exception ex5)
									{
										global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex5);
										global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
									}
									if (text12.Contains("_"))
									{
										continue;
									}
									text13 = text12.Replace("Interface", "");
									if (Operators.CompareString(text13, "", false) == 0)
									{
										continue;
									}
								}
								catch (global::System.Exception ex6)
								{
									global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex6);
									global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
									continue;
								}
								if (text.StartsWith(text13 + "Interface_"))
								{
									global::SASAMSInterfaceCLBPrj.SASamsInterfaceHTTPProcessor sASamsInterfaceHTTPProcessor2 = new global::SASAMSInterfaceCLBPrj.SASamsInterfaceHTTPProcessor(serverAddress.Trim(), "DownloadFileSystemAction");
									if (sASamsInterfaceHTTPProcessor2.receiveFile(userId.Trim(), userPassword.Trim(), text.Replace(text13 + "Interface", "LURITSFeedbackFile"), filePath + global::System.IO.Path.DirectorySeparatorChar + "receiving", "sending", global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber))
									{
										string text14 = text.Replace(text13 + "Interface", text13 + "ProcessedFile");
										global::SASAMSInterfacePrj.My.MyProject.Computer.FileSystem.MoveFile(current, filePath + global::System.IO.Path.DirectorySeparatorChar + "sent" + global::System.IO.Path.DirectorySeparatorChar + text14, true);
										num2 = checked(num2 + 1);
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Received feedback for '" + current + "'");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Received feedback for '" + current + "'");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Number of feedback/report files received so far = " + Conversions.ToString(num2));
									}
									else
									{
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Feedback not available for '" + current + "'");
									}
									sASamsInterfaceHTTPProcessor2 = new global::SASAMSInterfaceCLBPrj.SASamsInterfaceHTTPProcessor(serverAddress.Trim(), "DownloadFileSystemAction");
									string text15 = text.Replace(text13 + "Interface", "LURITSFeedbackFile");
									if (sASamsInterfaceHTTPProcessor2.receiveFile(userId.Trim(), userPassword.Trim(), text15.Replace(".xml", ".txt"), filePath + global::System.IO.Path.DirectorySeparatorChar + "errors", "sending", global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber))
									{
										num2 = checked(num2 + 1);
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Received report for '" + current + "'");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow = global::Microsoft.VisualBasic.Strings.Format(global::System.DateTime.Now, "yyyy/MM/dd HH:mm");
										global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.dateNow + "  " + "INFO" + "  " + "Number of feedback/report files received so far = " + Conversions.ToString(num2));
									}
								}
							}
						}
					}
					finally
					{
						if (enumerator != null)
						{
							enumerator.Dispose();
						}
					}
				}
			}
			catch (global::System.Exception ex7)
			{
				global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex7);
				global::System.Exception ex8 = ex7;
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage = string.Concat(new string[]
				{
					ex8.Message,
					ex8.StackTrace,
					" username: ",
					userId.Trim(),
					" filePath: ",
					filePath,
					"\\receiving emis: ",
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.emisNumber
				});
				global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestream.WriteLine(global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingMessage);
				global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
		}

		private static void writeToSystemLog(string line)
		{
			if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem != null)
			{
				try
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.writestreamSystem.WriteLine(line);
				}
				catch (global::System.Exception ex)
				{
					global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}
			}
		}

		private static string getAppDataPath()
		{
			if (global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment == null || global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment.Equals(""))
			{
				if (global::System.IO.Directory.GetFiles(".", "*POP*").Length >= 1)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment = "o";
				}
				else if (global::System.IO.Directory.GetFiles(".", "*Prov*").Length >= 1)
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment = "p";
				}
				else
				{
					global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment = "s";
				}
			}
			string text = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment;
			if (Operators.CompareString(text, "o", false) == 0)
			{
				return global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.CommonApplicationData) + global::System.IO.Path.DirectorySeparatorChar + "BralaRel" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterface" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfacePOP";
			}
			if (Operators.CompareString(text, "p", false) == 0)
			{
				return global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.CommonApplicationData) + global::System.IO.Path.DirectorySeparatorChar + "BralaRel" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterface" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceProvince";
			}
			if (Operators.CompareString(text, "s", false) == 0)
			{
				return global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.CommonApplicationData) + global::System.IO.Path.DirectorySeparatorChar + "BralaRel" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterface" + global::System.IO.Path.DirectorySeparatorChar + "SASAMSInterfaceSchool";
			}
			return null;
		}

		private static string getSysConfigPath()
		{
			object appDataPath = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.getAppDataPath();
			string text = global::SASAMSInterfacePrj.SASAMSInterfaceMainCMD.processingEnvironment;
			if (Operators.CompareString(text, "o", false) == 0)
			{
				return Conversions.ToString(Operators.ConcatenateObject(appDataPath, global::System.IO.Path.DirectorySeparatorChar + "ControlPOPInterface"));
			}
			if (Operators.CompareString(text, "p", false) == 0)
			{
				return Conversions.ToString(Operators.ConcatenateObject(appDataPath, global::System.IO.Path.DirectorySeparatorChar + "ControlProvinceInterface"));
			}
			if (Operators.CompareString(text, "s", false) == 0)
			{
				return Conversions.ToString(Operators.ConcatenateObject(appDataPath, global::System.IO.Path.DirectorySeparatorChar + "ControlSchoolInterface"));
			}
			return Conversions.ToString(Operators.ConcatenateObject(appDataPath, global::System.IO.Path.DirectorySeparatorChar + "SchoolInterface"));
		}
	}
}
