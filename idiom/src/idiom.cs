/*
 * Exports an XLIFF handler through MEF for files carrying this asset namespace, and reads each
 * segment's match percentage from its metadata element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.Xml;

namespace xliff
{
    [Export(typeof(IXLIFF))]
    public class idiom : XLIFF
    {
        public idiom()
        {
            Signature = "http://www.idiominc.com/ws/asset";
            Filetype = "Idiom Worldserver";
            SegmentType = typeof(idiomSegment);
            Extensions = new List<string>() { "xlf", "xlz" };
        }
        public class idiomSegment : Segment
        {
            public idiomSegment(XmlElement seg)
                : base(seg)
            {
            }
            public override int Matchpercent
            {
                get
                {
                    // The indexer yields null when no such element exists, so the next check
                    // returns 0.
                    var metadata = (XmlElement) node.GetElementsByTagName("segment-metadata", "http://www.idiominc.com/ws/asset")[0];
                    if (metadata == null) return 0;
                    if (!(metadata.HasAttribute("tm_score"))) return 0;
                    // Invariant culture keeps '.' as the decimal separator; Convert.ToInt32 rounds
                    // halves to even, so "87.5" gives 88 and "86.5" gives 86.
                    return Convert.ToInt32(Double.Parse(metadata.Attributes["tm_score"].Value, CultureInfo.InvariantCulture));
                }
            }
        }
    }
}
