// Stand-in for the LURITS server, which cannot be had here. It takes the SASAMS interface files that
// the program uploads and answers them as LURITS does: a feedback file for a sasams document, else a report.
//   dotnet run --project stubs/LURITSServer -- --urls http://127.0.0.1:8080 --folder DIR --user U --password P
using System.Xml;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
WebApplication app = builder.Build();
string folder = app.Configuration["folder"];
string user = app.Configuration["user"];
string password = app.Configuration["password"];

bool Authorised(IFormCollection form) => form["userId"] == user && form["password"] == password;

// Keeps the upload as DIR/<emis>/received/<fileName>; writes DIR/<emis>/sending/LURITSFeedbackFile_... (or its .txt report).
app.MapPost("/UpdateFileSystemAction", async (HttpRequest request) =>
{
	IFormCollection form = await request.ReadFormAsync();
	if (!Authorised(form))
	{
		return Results.Unauthorized();
	}
	IFormFile file = form.Files["file"];
	string fileName = Path.GetFileName(form["fileName"].ToString());
	string emisFolder = Path.Combine(folder, Path.GetFileName(form["emisNumber"].ToString()));
	Directory.CreateDirectory(Path.Combine(emisFolder, "received"));
	Directory.CreateDirectory(Path.Combine(emisFolder, "sending"));
	string received = Path.Combine(emisFolder, "received", fileName);
	using (FileStream stream = File.Create(received))
	{
		await file.CopyToAsync(stream);
	}
	string feedbackName = "LURITSFeedbackFile" + fileName.Substring(Math.Max(fileName.IndexOf('_'), 0));
	try
	{
		XmlDocument upload = new XmlDocument();
		upload.Load(received);
		if (upload.DocumentElement.Name != "sasams")
		{
			throw new XmlException("the root element is '" + upload.DocumentElement.Name + "', not 'sasams'");
		}
		XmlDocument feedback = new XmlDocument();
		XmlElement root = feedback.CreateElement("sasams");
		feedback.AppendChild(root);
		root.AppendChild(feedback.CreateElement("EmisNumber")).InnerText = upload.SelectSingleNode("/sasams/EmisNumber")?.InnerText ?? "";
		root.AppendChild(feedback.CreateElement("TxSequenceNumber")).InnerText = upload.SelectSingleNode("/sasams/TxSequenceNumber")?.InnerText ?? "";
		root.AppendChild(feedback.CreateElement("LearnersReceived")).InnerText = upload.SelectNodes("/sasams/Learner").Count.ToString();
		feedback.Save(Path.Combine(emisFolder, "sending", feedbackName));
	}
	catch (XmlException ex)
	{
		File.WriteAllText(Path.Combine(emisFolder, "sending", Path.ChangeExtension(feedbackName, ".txt")), "The file '" + fileName + "' is not a SASAMS interface document: " + ex.Message + Environment.NewLine);
	}
	return Results.Ok();
});

// Answers DIR/<emis>/<folder>/<fileName>, or 404.
app.MapPost("/DownloadFileSystemAction", async (HttpRequest request) =>
{
	IFormCollection form = await request.ReadFormAsync();
	if (!Authorised(form))
	{
		return Results.Unauthorized();
	}
	string path = Path.Combine(folder, Path.GetFileName(form["emisNumber"].ToString()), Path.GetFileName(form["folder"].ToString()), Path.GetFileName(form["fileName"].ToString()));
	return File.Exists(path) ? Results.File(path) : Results.NotFound();
});

app.Run();
