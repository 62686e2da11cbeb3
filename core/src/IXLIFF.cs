/*
 * Contract for one loaded XLIFF document: its raw text, detection test, segments and file
 * metadata.
 */
using System;
using System.Collections.Generic;

namespace xliff
{
	public interface IXLIFF
	{
		List<ISegment> Segments{get;}
		bool isMatch{get;}
		string RawContent{set;get;}
		string Filename{get;set;}
		string Filetype{get;}
		List<string> Extensions{get;}
		Type SegmentType {get;}
	}
}
