namespace SASAMSInterfaceCLBPrj
{
	public class SASAMSInterfaceFTPProcessor
	{
		private string rootURL;

		private global::System.Net.NetworkCredential credential;

		public SASAMSInterfaceFTPProcessor(string host, string rootDirectory, string userId, string password, int port)
		{
			this.rootURL = "ftp://" + host + ":" + port.ToString() + "/" + rootDirectory.Trim('/') + "/";
			this.credential = new global::System.Net.NetworkCredential(userId, password);
		}

		public bool Login()
		{
			global::System.Net.FtpWebRequest request = this.createRequest(this.rootURL, global::System.Net.WebRequestMethods.Ftp.ListDirectory);
			try
			{
				request.GetResponse().Close();
				return true;
			}
			catch (global::System.Net.WebException ex)
			{
				global::System.Net.FtpWebResponse response = ex.Response as global::System.Net.FtpWebResponse;
				if (response != null && response.StatusCode == global::System.Net.FtpStatusCode.NotLoggedIn)
				{
					return false;
				}
				throw;
			}
		}

		public void UploadFile(string path)
		{
			global::System.Net.FtpWebRequest request = this.createRequest(this.rootURL + global::System.IO.Path.GetFileName(path), global::System.Net.WebRequestMethods.Ftp.UploadFile);
			byte[] contents = global::System.IO.File.ReadAllBytes(path);
			using (global::System.IO.Stream stream = request.GetRequestStream())
			{
				stream.Write(contents, 0, contents.Length);
			}
			request.GetResponse().Close();
		}

		private global::System.Net.FtpWebRequest createRequest(string url, string method)
		{
			global::System.Net.FtpWebRequest request = (global::System.Net.FtpWebRequest)global::System.Net.WebRequest.Create(url);
			request.Method = method;
			request.Credentials = this.credential;
			return request;
		}
	}
}
