/// <summary>
/// Holds one owned equipment item: display and base stats come from a shared attribute table,
/// looked up by OrgEquipID on first use and then cached, while level and scaled attack and defence
/// are derived from Exp.
/// </summary>
public class OneEquipInfo
{
	private EquipOrgAttr _EquipOrgAttr;

	public int ID { get; set; }

	public int OrgEquipID { get; set; }

	public int OwnerUserID { get; set; }

	public int Exp { get; set; }

	public int CardID { get; set; }

	public int Property => EquipOrgAttrgAttr.PropertyLevel;

	public string Name => EquipOrgAttrgAttr.Name;

	public string Image => EquipOrgAttrgAttr.Image;

	public int Grade => EquipOrgAttrgAttr.Grade;

	public int Price => EquipOrgAttrgAttr.Price;

	public int Type => EquipOrgAttrgAttr.Type;

	public int MaxLevel => EquipOrgAttrgAttr.LevelMax;

	public EquipUseStatues Status { get; set; }

	public EquipOrgAttr EquipOrgAttrgAttr
	{
		get
		{
			if (_EquipOrgAttr == null)
			{
				_EquipOrgAttr = GameDataMng.GameInfo.CardEquip[OrgEquipID];
			}
			return _EquipOrgAttr;
		}
		set
		{
			_EquipOrgAttr = value;
		}
	}

	/// <summary>
	/// Every 100 experience points makes one level, so Exp 250 gives level 2.
	/// </summary>
	public int Level => Exp / 100;

	/// <summary>
	/// Per-level gain is the gap between full and base attack divided by MaxLevel and truncated;
	/// base 10, AttackAll 60, MaxLevel 20 gives 2.
	/// </summary>
	public int AttackGrowUp => (int)((float)(EquipOrgAttrgAttr.AttackAll - EquipOrgAttrgAttr.Attack) / MaxLevel);

	public int Attack => EquipOrgAttrgAttr.Attack + AttackGrowUp * Level;

	public int DefenceGrowUp => (int)((float)(EquipOrgAttrgAttr.DefenseAll - EquipOrgAttrgAttr.Defense) / MaxLevel);

	public int Defence => EquipOrgAttrgAttr.Defense + DefenceGrowUp * Level;

	public enum EquipUseStatues
	{
		own,
		use
	}
}
