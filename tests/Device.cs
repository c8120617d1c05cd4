using System;
using System.IO;
using Android.Content;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Device {
	public static Context NewApp (string package = "org.example.notes", int versionCode = 42, string versionName = "4.2")
	{
		string data = Path.Combine (Path.GetTempPath (), "device-tests", Guid.NewGuid ().ToString ("N"));
		return new Context (package, "Notes", versionCode, versionName, data);
	}
}
