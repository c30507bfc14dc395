namespace SASAMSInterfacePrj.My
{
	// The VB "My" namespace that SASAMSInterfaceCMD.cs calls: My.MyProject.Computer.FileSystem hands its
	// calls to Microsoft.VisualBasic.FileIO.FileSystem (Microsoft.VisualBasic.Devices is Windows-only).
	internal static class MyProject
	{
		internal static class Computer
		{
			internal sealed class FileSystem : global::Microsoft.VisualBasic.FileIO.FileSystem
			{
			}
		}
	}
}
