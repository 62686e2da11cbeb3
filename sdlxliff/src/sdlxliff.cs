/*
 * Exported through MEF as an IXLIFF that describes the SDL Trados Studio XLIFF variant, its
 * namespace signature and sdlxliff file extension.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace xliff
{
	[Export(typeof(IXLIFF))]
	public class sdlxliff: XLIFF
	{
		public sdlxliff(): base()
		{
			this.Signature = "http://sdl.com/FileTypes/SdlXliff/1.0";
			this.Filetype = "SDL Trados Studio";
			this.SegmentType = typeof(sdlxliffSegment);
			this.Extensions = new List<string>();
			this.Extensions.Add("sdlxliff");
		}
	}
}
