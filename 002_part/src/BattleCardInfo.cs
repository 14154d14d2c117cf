/// <summary>
/// Holds one card's battle stats. On each read, Arms looks up the card template by CID in
/// GameDataMng and returns its ArmsID.
/// </summary>
public class BattleCardInfo
{
	public int UseStatus = 0;
   public int Site = 0;
   public int ID;
   public int CID;
   public int Level;
   public int Skill;
   public int Attack;
   public int Defense;
   public int HP;

   public int Arms
   {
      get
      {
		  CardOrgAttr info = GameDataMng.GameInfo.CardAllInfo[CID];
		  return info.ArmsID;
      }
   }

}
