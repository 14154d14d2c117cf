using System.Collections.Generic;

/// <summary>
/// Orders card ids by an attribute of the cards in the current user's collection; each id compared
/// must exist there or the lookup throws.
/// </summary>
public class CardComparer : IComparer<int> {

	Dictionary<int, OneCardInfo>    allCards;
	string                          attrName;       //null表示计算总战力
	bool                            less;

	int getAttrNum(int id) {
		OneCardInfo iCard = allCards[id];

		if (attrName == null) {
			return iCard.Attack + iCard.Defence + iCard.HP;
		}else if (attrName == "Attack") {
			return iCard.Attack;
		}else if (attrName == "Defence") {
			return iCard.Defence;
		}else if (attrName == "HP") {
			return iCard.HP;
		}else if (attrName == "EryBudui") {
			// Total stats divided by Soul, using integer division; a card with Soul 0 throws
			// DivideByZeroException.
			return (iCard.Attack + iCard.Defence + iCard.HP) / iCard.Soul;
		}else {
			MyDebug.Assert(false, "Error attrName: " + attrName);
			return 0;
		}
	}
	
	// Follows the IComparer<T> interface.
	// Compare two objects and returns a result indicating whether
	// the first is equal to, less than, or greater than the second.
	public int Compare(int x, int y) {
		int r = Comparer<int>.Default.Compare(getAttrNum(x), getAttrNum(y));
		// With less false the sign is flipped, so sorting puts the highest values first.
		return less? r : -r;
	}

	public CardComparer(string attrName, bool less) {
		// Takes the card dictionary when the comparer is built, so a later replacement of UserInfo
		// is not seen by this instance.
		allCards = GameDataMng.UserInfo.cards;
		this.attrName = attrName;
		this.less = less;
	}
}
