namespace SASAMSInterfaceCLBPrj
{
	public class SASamsInterfaceHTTPProcessor
	{
		private static readonly global::System.Net.Http.HttpClient client = new global::System.Net.Http.HttpClient();

		private string actionURL;

		public SASamsInterfaceHTTPProcessor(string serverAddress, string action)
		{
			this.actionURL = serverAddress.TrimEnd('/') + "/" + action;
		}

		public void sendFile(string userId, string password, string fileName, string filePath, string emisNumber)
		{
			global::System.Net.Http.MultipartFormDataContent content = new global::System.Net.Http.MultipartFormDataContent();
			content.Add(new global::System.Net.Http.StringContent(userId), "userId");
			content.Add(new global::System.Net.Http.StringContent(password), "password");
			content.Add(new global::System.Net.Http.StringContent(emisNumber), "emisNumber");
			content.Add(new global::System.Net.Http.StringContent(fileName), "fileName");
			content.Add(new global::System.Net.Http.ByteArrayContent(global::System.IO.File.ReadAllBytes(filePath)), "file", fileName);
			using (global::System.Net.Http.HttpResponseMessage response = this.post(content))
			{
				if (response.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					throw new global::System.Net.Http.HttpRequestException("Sending '" + fileName + "' to '" + this.actionURL + "' failed: " + (int)response.StatusCode + " " + response.ReasonPhrase);
				}
			}
		}

		public bool receiveFile(string userId, string password, string fileName, string destinationPath, string folder, string emisNumber)
		{
			try
			{
				global::System.Collections.Generic.Dictionary<string, string> fields = new global::System.Collections.Generic.Dictionary<string, string>();
				fields.Add("userId", userId);
				fields.Add("password", password);
				fields.Add("emisNumber", emisNumber);
				fields.Add("folder", folder);
				fields.Add("fileName", fileName);
				using (global::System.Net.Http.HttpResponseMessage response = this.post(new global::System.Net.Http.FormUrlEncodedContent(fields)))
				{
					if (response.StatusCode != global::System.Net.HttpStatusCode.OK)
					{
						return false;
					}
					using (global::System.IO.FileStream file = global::System.IO.File.Create(global::System.IO.Path.Combine(destinationPath, fileName)))
					{
						response.Content.ReadAsStream().CopyTo(file);
					}
					return true;
				}
			}
			catch (global::System.Exception)
			{
				return false;
			}
		}

		private global::System.Net.Http.HttpResponseMessage post(global::System.Net.Http.HttpContent content)
		{
			global::System.Net.Http.HttpRequestMessage request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, this.actionURL);
			request.Content = content;
			return global::SASAMSInterfaceCLBPrj.SASamsInterfaceHTTPProcessor.client.Send(request);
		}
	}
}
