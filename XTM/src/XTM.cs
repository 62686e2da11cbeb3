/*
 * Describes an XLIFF variant exported through MEF as an IXLIFF, setting its signature, file type,
 * "xlf" extension and segment class; XTMSegment scores each segment from its target's
 * state-qualifier.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml;

namespace xliff
{
    [Export( typeof( IXLIFF ) )]
    public class XTM : XLIFF
    {
        public XTM()
        {
            Signature = @"urn:xliff-xtm-extensions";
            Filetype = "XTM Cloud";
            // A type rather than an instance; XTMSegment's constructor takes the segment's
            // XmlElement.
            SegmentType = typeof( XTMSegment );

            Extensions = new List<string>() { "xlf" };
        }
    }


    public class XTMSegment : Segment
    {
        public XTMSegment( XmlElement seg ) : base( seg )
        {
        }

        public override int Matchpercent
        {
            get
            {
                // The indexer returns only the first direct child named
                // "target"; a missing target or missing state-qualifier scores 0.
                XmlElement target = node[ "target" ];
                if ( target == null ) return 0;
                if ( !target.HasAttribute( "state-qualifier" ) ) return 0;
                string qualifier = target.Attributes[ "state-qualifier" ].Value;
                // Both "leveraged-tm" and "exact-match" score 100, and any other value scores 0,
                // so no result lies between.
                if ( qualifier == "leveraged-tm" ) return 100;
                else if ( qualifier == "exact-match" ) return 100;
                else return 0;
            }
        }
    }
}
