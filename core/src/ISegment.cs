/*
 * Read-only view of one translation unit's texts, id, match percent and lock.
 */
namespace xliff
{
	public interface ISegment
	{
		string Source{get;}
		string Target{get;}
		string id{get;}
		int Matchpercent {get;}
		bool isLocked {get;}
	}
}
