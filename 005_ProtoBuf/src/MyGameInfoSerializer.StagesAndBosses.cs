using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class MyGameInfoSerializer : global::ProtoBuf.Meta.TypeModel {
	static void Write(global::OneStageInfo a, ProtoBuf.ProtoWriter b) {
		// The type must match exactly. A subclass instance throws here rather than being written
		// with only the base fields.
		if(((object)a).GetType() != typeof(global::OneStageInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::OneStageInfo), ((object)a).GetType());
		int num;
		// Zero ints and null strings are never written. On read an absent field leaves the
		// target's current value, so a zero can't clear a nonzero value already in a record being
		// filled.
		if(0 != (num = a.ID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.BigMapID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.MapID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.StageID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		// A null string is skipped, but an empty string is still written as a zero-length field.
		if(null != (a.Name)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString((a.Name), b);
		}
		if(0 != (num = a.IsBossStage)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.ActionPoint)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.Empirical)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.Perfection)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.GoldMin)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.GoldMax)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(null != (a.Descr)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString((a.Descr), b);
		}
		if(null != (a.Animation)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString((a.Animation), b);
		}
		if(0 != (num = a.TroveType1)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.Trove1)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.TroveType2)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.Trove2)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.TroveType3)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.Trove3)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.TotalAttack)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.TotalDefense)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.TotalHP)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.MapType)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		// Each dictionary entry goes out as its own field-24 sub-item, repeated once per pair. A
		// null or empty dictionary writes nothing.
		Dictionary<int, int> dicm;
		if(null != (dicm = a.ZabinType)) {
			ProtoBuf.SubItemToken st;
			foreach(KeyValuePair<int, int> kv in dicm) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(24, WireType.String, b);
				// A null object is passed because a key/value pair has no identity to track for
				// references.
				st=ProtoWriter.StartSubItem(null, b);
				Write(kv, b);
				ProtoWriter.EndSubItem(st, b);
			}
		}
		if(0 != (num = a.Complete)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(25, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
	}
	/// <summary>
	/// Fills a when it is given, otherwise builds a new record. Fields missing from the input keep
	/// whatever a already holds.
	/// </summary>
	static global::OneStageInfo Read(global::OneStageInfo a, ProtoBuf.ProtoReader b) {
		int num, fieldNumber;
		// A header of zero or less marks the end of this message or sub-item.
		while((num = b.ReadFieldHeader()) > 0)
			switch(num) {
				case 1:
					// The record is created only on the first field and registered with the reader
					// before its fields are set, so references back to it resolve to this
					// instance.
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.ID = b.ReadInt32();
					break;
				case 2:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.BigMapID = b.ReadInt32();
					break;
				case 3:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.MapID = b.ReadInt32();
					break;
				case 4:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.StageID = b.ReadInt32();
					break;
				case 5:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					string tmp5=b.ReadString();
					// A null read leaves the existing string in place.
					if(null!=tmp5) a.Name=tmp5;
					break;
				case 6:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.IsBossStage = b.ReadInt32();
					break;
				case 7:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.ActionPoint = b.ReadInt32();
					break;
				case 8:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.Empirical = b.ReadInt32();
					break;
				case 9:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.Perfection = b.ReadInt32();
					break;
				case 10:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.GoldMin = b.ReadInt32();
					break;
				case 11:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.GoldMax = b.ReadInt32();
					break;
				case 12:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					string tmp12=b.ReadString();
					if(null!=tmp12) a.Descr=tmp12;
					break;
				case 13:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					string tmp13=b.ReadString();
					if(null!=tmp13) a.Animation=tmp13;
					break;
				case 14:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.TroveType1 = b.ReadInt32();
					break;
				case 15:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.Trove1 = b.ReadInt32();
					break;
				case 16:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.TroveType2 = b.ReadInt32();
					break;
				case 17:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.Trove2 = b.ReadInt32();
					break;
				case 18:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.TroveType3 = b.ReadInt32();
					break;
				case 19:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.Trove3 = b.ReadInt32();
					break;
				case 20:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.TotalAttack = b.ReadInt32();
					break;
				case 21:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.TotalDefense = b.ReadInt32();
					break;
				case 22:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.TotalHP = b.ReadInt32();
					break;
				case 23:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.MapType = b.ReadInt32();
					break;
				case 24:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					// Entries are added into the existing dictionary rather than a fresh one.
					// Reading into a record that already holds a key throws on the duplicate,
					// because ICollection.Add on a Dictionary rejects repeated keys.
					Dictionary<int, int> dicm = a.ZabinType; Dictionary<int, int> oldm = dicm;
					if(dicm == null) dicm = new Dictionary<int, int>();
					// The current field number is kept so the loop below can take every
					// consecutive field-24 entry in one pass.
					fieldNumber=b.FieldNumber;
					do {
						KeyValuePair<int, int> kv = new KeyValuePair<int, int>();
						SubItemToken sst = ProtoReader.StartSubItem(b);
						kv = Read(kv, b);
						ProtoReader.EndSubItem(sst, b);
						((ICollection<KeyValuePair<int, int>>)dicm).Add(kv);
					} while(b.TryReadFieldHeader(fieldNumber));
					// The property is assigned only when a new dictionary was created. An existing
					// one was already changed in place.
					Dictionary<int, int> finalm = (object)oldm == (object)dicm ? null : dicm;
					if(finalm != null)
						a.ZabinType = finalm;
					break;
				case 25:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					a.Complete = b.ReadInt32();
					break;
				// Unknown field numbers are skipped, so data with extra fields still reads. The
				// record is created even when every field is unknown.
				default:
					if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
					b.SkipField();
					break;
			}
		// An empty message still yields a registered, non-null record, so callers never get null
		// back.
		if(a == null) ProtoReader.NoteObject(a=new OneStageInfo(), b);
		return a;
	}
	/// <summary>
	/// Empty names and images follow the same rule as stage records. Null is omitted, while an
	/// empty string is written.
	/// </summary>
	static void Write(global::OneTreasureScrap a, ProtoBuf.ProtoWriter b) {
		if(((object)a).GetType() != typeof(global::OneTreasureScrap)) TypeModel.ThrowUnexpectedSubtype(typeof(global::OneTreasureScrap), ((object)a).GetType());
		int num;
		if(0 != (num = a.ID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.TID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(null != (a.Name)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString((a.Name), b);
		}
		if(0 != (num = a.Part)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(null != (a.Image)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString((a.Image), b);
		}
	}
	/// <summary>
	/// Fields 1 to 5 mirror the writer above. Anything else is skipped by the default case.
	/// </summary>
	static global::OneTreasureScrap Read(global::OneTreasureScrap a, ProtoBuf.ProtoReader b) {
		int num;
		while((num = b.ReadFieldHeader()) > 0)
			switch(num) {
				case 1:
					if(a == null) ProtoReader.NoteObject(a=new OneTreasureScrap(), b);
					a.ID = b.ReadInt32();
					break;
				case 2:
					if(a == null) ProtoReader.NoteObject(a=new OneTreasureScrap(), b);
					a.TID = b.ReadInt32();
					break;
				case 3:
					if(a == null) ProtoReader.NoteObject(a=new OneTreasureScrap(), b);
					string tmp3=b.ReadString();
					// A null read keeps the record's current name.
					if(null!=tmp3) a.Name=tmp3;
					break;
				case 4:
					if(a == null) ProtoReader.NoteObject(a=new OneTreasureScrap(), b);
					a.Part = b.ReadInt32();
					break;
				case 5:
					if(a == null) ProtoReader.NoteObject(a=new OneTreasureScrap(), b);
					string tmp5=b.ReadString();
					if(null!=tmp5) a.Image=tmp5;
					break;
				default:
					if(a == null) ProtoReader.NoteObject(a=new OneTreasureScrap(), b);
					b.SkipField();
					break;
			}
		if(a == null) ProtoReader.NoteObject(a=new OneTreasureScrap(), b);
		return a;
	}
	/// <summary>
	/// Field numbers 6 and 7 are not used for this type. The reader sends them to its default case
	/// and skips them.
	/// </summary>
	static void Write(global::OneBoss a, ProtoBuf.ProtoWriter b) {
		if(((object)a).GetType() != typeof(global::OneBoss)) TypeModel.ThrowUnexpectedSubtype(typeof(global::OneBoss), ((object)a).GetType());
		int num;
		if(0 != (num = a.TID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(null != (a.TName)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString((a.TName), b);
		}
		if(null != (a.TImage)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString((a.TImage), b);
		}
		if(0 != (num = a.CombatPower)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.UnlockLevel)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		// Numbering resumes at 8. Changing it would break data already written with these numbers.
		if(0 != (num = a.Intergral)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.KillIntergral)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.MainCardID)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.Level)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.HPAll)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		// The reward goes out as a nested length-prefixed sub-item under field 13. A null reward
		// writes nothing.
		bagReward x2;
		if(null != (x2 = a.Reward)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, b);
			// The reward object is passed to StartSubItem, unlike the dictionary entries, so the
			// writer can track it as an object.
			ProtoBuf.SubItemToken st=ProtoWriter.StartSubItem(x2, b);
			Write(x2, b);
			ProtoWriter.EndSubItem(st, b);
		}
	}
	/// <summary>
	/// Fills a when it is given, otherwise creates a boss on the first field. Fields 6 and 7 fall
	/// to default.
	/// </summary>
	static global::OneBoss Read(global::OneBoss a, ProtoBuf.ProtoReader b) {
		int num;
		while((num = b.ReadFieldHeader()) > 0)
			switch(num) {
				case 1:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					a.TID = b.ReadInt32();
					break;
				case 2:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					string tmp2=b.ReadString();
					if(null!=tmp2) a.TName=tmp2;
					break;
				case 3:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					string tmp3=b.ReadString();
					if(null!=tmp3) a.TImage=tmp3;
					break;
				case 4:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					a.CombatPower = b.ReadInt32();
					break;
				case 5:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					a.UnlockLevel = b.ReadInt32();
					break;
				case 8:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					a.Intergral = b.ReadInt32();
					break;
				case 9:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					a.KillIntergral = b.ReadInt32();
					break;
				case 10:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					a.MainCardID = b.ReadInt32();
					break;
				case 11:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					a.Level = b.ReadInt32();
					break;
				case 12:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					a.HPAll = b.ReadInt32();
					break;
				case 13:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					// The existing reward is passed in so the nested read merges into it instead
					// of replacing it.
					bagReward oldm5 = a.Reward; SubItemToken sst5 = ProtoReader.StartSubItem(b);
					bagReward finalm5 = Read(oldm5, b);
					ProtoReader.EndSubItem(sst5, b);
					// The property is set only when the nested read returned a record. Reading
					// into an existing reward hands back that same instance.
					if(finalm5 != null)
						a.Reward = finalm5;
					break;
				default:
					if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
					b.SkipField();
					break;
			}
		if(a == null) ProtoReader.NoteObject(a=new OneBoss(), b);
		return a;
	}
	/// <summary>
	/// Only fields 1 to 9 are written for skills. Zero ints and null strings are left out, as in
	/// the other writers.
	/// </summary>
	static void Write(global::OneSkillInfo a, ProtoBuf.ProtoWriter b) {
		if(((object)a).GetType() != typeof(global::OneSkillInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::OneSkillInfo), ((object)a).GetType());
		int num;
		if(0 != (num = a.Level)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(null != (a.Name)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString((a.Name), b);
		}
		if(null != (a.Image)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString((a.Image), b);
		}
		if(null != (a.Descr)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString((a.Descr), b);
		}
		if(0 != (num = a.Object)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.Target)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.TG3)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.TG4)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
		if(0 != (num = a.TG5)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(num, b);
		}
	}
}
