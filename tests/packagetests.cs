/*
 * Builds a zip package with two SDL XLIFF entries and one text entry, then expects the load to
 * give one file for each XLIFF entry.
 */
using System.IO;
using System.Linq;
using Ionic.Zip;
using Xunit;

namespace tests
{
	public class packagetests
	{
		[Fact]
		public void EachXliffEntryOfAPackageLoadsAsItsOwnFile()
		{
			string path=Path.Combine(files.folder,"pkg.xlz");
			using (var zip=new ZipFile())
			{
				string ns="xmlns:sdl='http://sdl.com/FileTypes/SdlXliff/1.0'";
				zip.AddEntry("a.sdlxliff",files.xliff(ns,"<trans-unit id='a1'><source>from a</source></trans-unit>"));
				zip.AddEntry("b.sdlxliff",files.xliff(ns,"<trans-unit id='b1'><source>from b</source></trans-unit>"));
				zip.AddEntry("notes.txt","not xliff");
				zip.Save(path);
			}
			var list=files.load(path);
			// Each name is expected as "package - entry", and the text entry gives no file.
			Assert.Equal(new[]{"pkg.xlz - a.sdlxliff","pkg.xlz - b.sdlxliff"},list.Select(x=>x.Filename));
			Assert.Equal(new[]{"from a","from b"},list.Select(x=>x.Segments.Single().Source));
			Assert.All(list,x=>Assert.Equal("SDL Trados Studio",x.Filetype));
		}
	}
}
