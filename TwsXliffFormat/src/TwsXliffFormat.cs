using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel.Composition;

/// <summary>
/// Handle Translation Workspaces (.xlz, .xlf) produced by XLIFF editor by Logoport.
/// </summary>

namespace xliff
{

    /// <summary>
    /// The export under IXLIFF makes this format discoverable through MEF without explicit
    /// registration.
    /// </summary>
    [Export(typeof(IXLIFF))]
	public class TwsXliffFormat : XLIFF
	{

		public TwsXliffFormat()
		{
            Signature = "urn:logoport:xliffeditor:xliff-extras:1.0";
			Filetype = "Lionbridge TWS/Logoport";
            // Segments of this format are created as TWSSegment so the overridden Matchpercent is
            // used.
            SegmentType = typeof(TWSSegment);
            Extensions = new List<string>();
            Extensions.Add("xlz");
            Extensions.Add("xlf");
		}
	}

    /// <summary>
    /// Reimplemented Segment class for handling specific elements in Translation Workspaces (.xlz, .xlf).
    /// </summary>
    public class TWSSegment : Segment
    {
        public TWSSegment(XmlElement seg) : base(seg)
        {
        }

        /// <summary>
        /// Unique to Translation Workspace
        /// </summary>
        public override int Matchpercent
        {
            get {
                XmlElement target = node["target"];
                if (target == null) {
                    return 0;
                }
                // The lookup is namespace-qualified, so a matchpercent attribute without the
                // Signature namespace is ignored and yields zero.
                XmlAttribute match = target.Attributes["matchpercent", "urn:logoport:xliffeditor:xliff-extras:1.0"];
                if (match == null) {
                    return 0;
                }
                // Convert.ToInt16 throws on non-numeric text or values beyond the Int16 range
                // rather than returning zero.
                return Convert.ToInt16(match.Value);
            }
        }
    }

}
