namespace SASAMSInterfaceCLBPrj
{
	public class SASamsInterfaceProcessor
	{
		private string emisNumber = "";

		private string schoolStatusId = "";

		private bool dataFoundForExport = false;

		private string[] fileNames = new string[0];

		private string[] filePaths = new string[0];

		private string controlDatabasePath;

		public string getEmisNumber
		{
			get
			{
				return this.emisNumber;
			}
		}

		public string getSchoolStatusId
		{
			get
			{
				return this.schoolStatusId;
			}
		}

		public bool DataFoundForExport
		{
			get
			{
				return this.dataFoundForExport;
			}
		}

		public string[] getFileNames
		{
			get
			{
				return this.fileNames;
			}
		}

		public string[] getFilePaths
		{
			get
			{
				return this.filePaths;
			}
		}

		public string createInterfaceFiles(string sysConfigPath, string databasePath, string databaseUserId, string databasePassword, string filePath, string processingEnvironment)
		{
			try
			{
				string controlDatabase = "SASAMSInterfaceControlSchool.mdb";
				if (processingEnvironment == "p")
				{
					controlDatabase = "SASAMSInterfaceControlProvince.mdb";
				}
				this.controlDatabasePath = global::System.IO.Path.Combine(sysConfigPath, controlDatabase);
				global::System.Xml.XmlDocument document = new global::System.Xml.XmlDocument();
				global::System.Xml.XmlElement root = document.CreateElement("sasams");
				document.AppendChild(root);
				using (global::System.Data.OleDb.OleDbConnection connection = new global::System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + databasePath + ";User Id=" + databaseUserId + ";Password=" + databasePassword))
				{
					connection.Open();
					using (global::System.Data.Common.DbDataReader reader = new global::System.Data.OleDb.OleDbCommand("SELECT EmisNumber, SchoolStatusId FROM School", connection).ExecuteReader())
					{
						if (reader.Read())
						{
							this.emisNumber = global::System.Convert.ToString(reader.GetValue(0)).Trim();
							this.schoolStatusId = global::System.Convert.ToString(reader.GetValue(1)).Trim();
						}
					}
					global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor.appendElement(root, "EmisNumber", this.emisNumber);
					global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor.appendElement(root, "SchoolStatusId", this.schoolStatusId);
					global::System.Xml.XmlElement txSequenceNumber = global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor.appendElement(root, "TxSequenceNumber", "");
					using (global::System.Data.Common.DbDataReader reader = new global::System.Data.OleDb.OleDbCommand("SELECT * FROM Learner", connection).ExecuteReader())
					{
						while (reader.Read())
						{
							global::System.Xml.XmlElement learner = global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor.appendElement(root, "Learner", "");
							for (int i = 0; i < reader.FieldCount; i++)
							{
								global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor.appendElement(learner, reader.GetName(i), global::System.Convert.ToString(reader.GetValue(i)));
							}
							this.dataFoundForExport = true;
						}
					}
					if (this.dataFoundForExport)
					{
						using (global::System.Data.OleDb.OleDbConnection control = this.openControlDatabase())
						{
							object registered = global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor.readTxSequenceNumber(control, this.emisNumber);
							int number = 1;
							if (registered != null)
							{
								number = global::System.Convert.ToInt32(registered) + 1;
							}
							txSequenceNumber.InnerText = number.ToString();
							document.Save(global::System.IO.Path.Combine(filePath, "LURITSInterface_" + this.emisNumber + "_Tx" + number.ToString() + "_" + global::System.DateTime.Now.ToString("yyyyMMdd_HHmm") + ".xml"));
							global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor.writeTxSequenceNumber(control, this.emisNumber, number, registered != null);
						}
					}
				}
				this.createPOPTransmissionRegister(filePath);
				return "";
			}
			catch (global::System.Exception ex)
			{
				return ex.Message;
			}
		}

		public void createPOPTransmissionRegister(string filePath)
		{
			global::System.IO.Directory.CreateDirectory(global::System.IO.Path.Combine(filePath, "sent"));
			global::System.IO.Directory.CreateDirectory(global::System.IO.Path.Combine(filePath, "errors"));
			global::System.IO.Directory.CreateDirectory(global::System.IO.Path.Combine(filePath, "receiving"));
			this.filePaths = global::System.IO.Directory.GetFiles(filePath);
			global::System.Array.Sort(this.filePaths);
			this.fileNames = new string[this.filePaths.Length];
			for (int i = 0; i < this.filePaths.Length; i++)
			{
				this.fileNames[i] = global::System.IO.Path.GetFileName(this.filePaths[i]);
			}
		}

		public void checkTxSequenceNumbers(string fileName, global::SASAMSInterfaceCLBPrj.SASamsInterfaceXMLProcessor xmlp)
		{
			string feedbackEmisNumber = xmlp.getAnyNodeValue("//EmisNumber");
			int feedbackNumber = global::System.Convert.ToInt32(xmlp.getAnyNodeValue("//TxSequenceNumber"));
			using (global::System.Data.OleDb.OleDbConnection control = this.openControlDatabase())
			{
				object registered = global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor.readTxSequenceNumber(control, feedbackEmisNumber);
				if (registered == null || global::System.Convert.ToInt32(registered) < feedbackNumber)
				{
					global::SASAMSInterfaceCLBPrj.SASamsInterfaceProcessor.writeTxSequenceNumber(control, feedbackEmisNumber, feedbackNumber, registered != null);
				}
			}
		}

		private global::System.Data.OleDb.OleDbConnection openControlDatabase()
		{
			global::System.Data.OleDb.OleDbConnection control = new global::System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.controlDatabasePath);
			control.Open();
			return control;
		}

		private static object readTxSequenceNumber(global::System.Data.OleDb.OleDbConnection control, string emisNumber)
		{
			global::System.Data.OleDb.OleDbCommand command = new global::System.Data.OleDb.OleDbCommand("SELECT TxSequenceNumber FROM TransmissionRegister WHERE EmisNumber = @EmisNumber", control);
			command.Parameters.AddWithValue("@EmisNumber", emisNumber);
			return command.ExecuteScalar();
		}

		private static void writeTxSequenceNumber(global::System.Data.OleDb.OleDbConnection control, string emisNumber, int txSequenceNumber, bool registered)
		{
			string sql = "INSERT INTO TransmissionRegister (TxSequenceNumber, EmisNumber) VALUES (@TxSequenceNumber, @EmisNumber)";
			if (registered)
			{
				sql = "UPDATE TransmissionRegister SET TxSequenceNumber = @TxSequenceNumber WHERE EmisNumber = @EmisNumber";
			}
			global::System.Data.OleDb.OleDbCommand command = new global::System.Data.OleDb.OleDbCommand(sql, control);
			command.Parameters.AddWithValue("@TxSequenceNumber", txSequenceNumber);
			command.Parameters.AddWithValue("@EmisNumber", emisNumber);
			command.ExecuteNonQuery();
		}

		private static global::System.Xml.XmlElement appendElement(global::System.Xml.XmlElement parent, string name, string value)
		{
			global::System.Xml.XmlElement element = parent.OwnerDocument.CreateElement(name);
			element.InnerText = value;
			parent.AppendChild(element);
			return element;
		}
	}
}
