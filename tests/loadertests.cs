/*
 * Checks that the loader turns an XLIFF document into file objects. It expects the format to be
 * named from the namespaces the root declares, each trans-unit to become a segment with its id,
 * source, target, lock state and match value, non-XLIFF input to give null, and a fixed order in
 * the extension list.
 */
using System.Linq;
using Xunit;
using xliff;

namespace tests
{
	public class loadertests
	{
		[Fact]
		public void PlainXliffLoadsAsOneGenericFileWithItsSegments()
		{
			var list=files.load(files.write("plain.xlf",files.xliff("",
				"<trans-unit id='u1'><source>Hello</source><target>Hallo</target></trans-unit>"+
				"<trans-unit id='u2' translate='no'><source>World</source><target>out <mrk mtype='seg'>Welt</mrk></target></trans-unit>")));
			Assert.Single(list);
			Assert.Equal("plain.xlf",list[0].Filename);
			Assert.Equal("Generic XLIFF",list[0].Filetype);
			var s=list[0].Segments;
			Assert.Equal(new[]{"u1","u2"},s.Select(x=>x.id));
			Assert.Equal(new[]{"Hello","World"},s.Select(x=>x.Source));
			Assert.Equal(new[]{"Hallo","Welt"},s.Select(x=>x.Target));
			// translate='no' on a unit is expected to read as locked.
			Assert.Equal(new[]{false,true},s.Select(x=>x.isLocked));
			Assert.Equal(new[]{0,0},s.Select(x=>x.Matchpercent));
		}

		[Fact]
		public void FormatsAreRecognisedBySignatureAndReadTheirMatch()
		{
			var ws=files.load(files.write("ws.xlf",files.xliff("xmlns:iws='http://www.idiominc.com/ws/asset'",
				"<trans-unit id='1'><source>a</source><iws:segment-metadata tm_score='87.5'/></trans-unit>"+
				"<trans-unit id='2'><source>b</source></trans-unit>")))[0];
			Assert.Equal("Idiom Worldserver",ws.Filetype);
			// A tm_score of 87.5 is expected as 88, and a unit with no metadata as 0.
			Assert.Equal(new[]{88,0},ws.Segments.Select(x=>x.Matchpercent));

			var tws=files.load(files.write("tws.xlf",files.xliff("xmlns:lb='urn:logoport:xliffeditor:xliff-extras:1.0'",
				"<trans-unit id='1'><source>a</source><target lb:matchpercent='75'>b</target></trans-unit>"+
				"<trans-unit id='2'><source>a</source><target matchpercent='75'>b</target></trans-unit>")))[0];
			Assert.Equal("Lionbridge TWS/Logoport",tws.Filetype);
			// Only the lb-prefixed matchpercent counts, so the second unit, whose attribute has no
			// prefix, is expected as 0.
			Assert.Equal(new[]{75,0},tws.Segments.Select(x=>x.Matchpercent));

			var sdl=files.load(files.write("some.sdlxliff",files.xliff("xmlns:sdl='http://sdl.com/FileTypes/SdlXliff/1.0'",
				"<trans-unit id='1'><source>a</source><sdl:seg-defs><sdl:seg id='1' percent='100' locked='true'/></sdl:seg-defs></trans-unit>"+
				"<trans-unit id='2'><source>b</source><sdl:seg-defs><sdl:seg id='2' percent='60' locked='True'/></sdl:seg-defs></trans-unit>")))[0];
			Assert.Equal("SDL Trados Studio",sdl.Filetype);
			Assert.Equal(new[]{100,60},sdl.Segments.Select(x=>x.Matchpercent));
			// locked='True' with a capital T is expected as unlocked, so only the exact text
			// "true" locks a segment.
			Assert.Equal(new[]{true,false},sdl.Segments.Select(x=>x.isLocked));
		}

		[Fact]
		public void FileThatIsNotXliffGivesNull()
		{
			// XML whose root is not XLIFF is expected to give null rather than an empty list.
			Assert.Null(files.load(files.write("notes.txt","<?xml version=\"1.0\"?><html/>")));
		}

		[Fact]
		public void ExtensionsListBuiltInThenPluginsOnce()
		{
			var e=new xliffloader().Extensions;
			// The four built-in extensions come first and in this order, with plugin extensions
			// after them.
			Assert.Equal(new[]{"xlf","xlz","xliff","xml"},e.Take(4));
			Assert.Subset(e.ToHashSet(),new[]{"sdlxliff","mqxlz","mqxliff"}.ToHashSet());
			// Any extension listed twice would make the distinct count smaller than the full
			// count.
			Assert.Equal(e.Distinct().Count(),e.Count);
		}
	}
}
