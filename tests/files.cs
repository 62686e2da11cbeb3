/*
 * Builds a minimal XLIFF 1.2 document from the caller's namespace attributes and unit markup,
 * writes it to a shared temp folder, then loads it through xliffloader.
 */
using System.Collections.Generic;
using System.IO;
using xliff;

namespace tests
{
	/// <summary>
	/// Writes small files for the tests and loads them the way the program does.
	/// </summary>
	public static class files
	{
		public static string folder
		{
			get
			{
				string _folder=Path.Combine(Path.GetTempPath(),"xliff-tests");
				// Runs on every read, so write works even before the folder exists.
				Directory.CreateDirectory(_folder);
				return _folder;
			}
		}

		public static string xliff(string namespaces,string units)
		{
			// Inserts namespaces and units verbatim, without escaping.
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<xliff version=\"1.2\" "+namespaces+"><file><body>"+units+"</body></file></xliff>";
		}

		public static string write(string name,string text)
		{
			string path=Path.Combine(folder,name);
			File.WriteAllText(path,text);
			return path;
		}

		public static List<IXLIFF> load(string path)
		{
			var loader=new xliffloader();
			loader.filename=path;
			// Returns null for unrecognised files.
			return loader.xliff;
		}
	}
}
