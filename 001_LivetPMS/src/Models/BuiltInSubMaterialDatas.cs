/*
 * Builds a fixed list of 99 SubMaterial entries and returns it as a new ObservableCollection.
 * Create is the only member and keeps no state, so each call returns a fresh collection whose
 * items can be edited, added or removed without affecting any other call's copy. Entries fall into
 * nine groups, each sharing one TypeNumber. Each entry carries a FactoryCode, a uint Color, an
 * IndexData value and a display name. Every entry starts with bPossession set to true.
 */
using System.Collections.ObjectModel;

namespace LivetPMS.Models
{
	/// <summary>
	/// Static and stateless, with nothing cached: the list is only reachable through Create and is
	/// rebuilt in full on every call.
	/// </summary>
	public static class BuiltInSubMaterialDatas
	{
		/// <summary>
		/// Entries come back in declaration order, which is not sorted by either numeric key.
		/// TypeNumber runs 768, 1024, 1280, 1536, 2048, 3072, 2816, 3328, 4096, and the 2816 group
		/// (IndexData 177 to 192) comes before the 3328 group (161 to 163), so code that needs
		/// either order must sort. Group sizes in that order are 10, 20, 10, 20, 10, 10, 10, 3 and
		/// 6. Every FactoryCode and every IndexData value appears once, so either can serve as a
		/// lookup key. SubMaterialName repeats and cannot.
		/// </summary>
		public static ObservableCollection<SubMaterial> Create()
		{
			// Within a group IndexData rises by one per entry but is not contiguous. The first
			// group runs 1 to 9 then 16, and the next runs 17 to 25, 32, 49 to 57, 64. Values such
			// as 10 to 15, 33 to 48, 113 to 128 and 170 to 176 are never used, so IndexData cannot
			// double as a position in this collection. FactoryCode suffixes rise in step with
			// IndexData inside each group. The exception is the 1536 group, which jumps from
			// EF-MA23709 to EF-MA23740 while IndexData goes from 96 to 97.
			return new ObservableCollection<SubMaterial>
			{
				new SubMaterial
				{
					// Color does not identify an entry. EF-MA94910 through EF-MA94914 share their
					// values with EF-MA78405 through EF-MA78409, EF-MA94900 matches EF-MA92700,
					// and EF-MA94902 matches EF-MA78404. Thirty-one entries use 0u: both
					// Transparent rows, all 20 ORGAN rows, the three Adhesive rows and the six
					// Transfer film rows. Rows with the same SubMaterialName, such as the Bobbins
					// (Black) ones, differ only by FactoryCode and IndexData.
					bPossession = true,
					FactoryCode = "EF-MA02200",
					Color = uint.MaxValue,
					TypeNumber = 768,
					IndexData = 1,
					SubMaterialName = "Bobbins (White)"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA02201",
					Color = 4278190080u,
					TypeNumber = 768,
					IndexData = 2,
					SubMaterialName = "Bobbins (Black)"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA02202",
					Color = 4278190080u,
					TypeNumber = 768,
					IndexData = 3,
					SubMaterialName = "Bobbins (Black)"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA02203",
					Color = uint.MaxValue,
					TypeNumber = 768,
					IndexData = 4,
					SubMaterialName = "Bobbins (White)"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA02204",
					Color = uint.MaxValue,
					TypeNumber = 768,
					IndexData = 5,
					SubMaterialName = "Bobbins (White)"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA02205",
					Color = 4278190080u,
					TypeNumber = 768,
					IndexData = 6,
					SubMaterialName = "Bobbins (Black)"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA02206",
					Color = uint.MaxValue,
					TypeNumber = 768,
					IndexData = 7,
					SubMaterialName = "Bobbins (White)"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA02207",
					Color = 4278190080u,
					TypeNumber = 768,
					IndexData = 8,
					SubMaterialName = "Bobbins (Black)"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA02208",
					Color = 0u,
					TypeNumber = 768,
					IndexData = 9,
					SubMaterialName = "Transparent"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA02209",
					Color = 0u,
					TypeNumber = 768,
					IndexData = 16,
					SubMaterialName = "Transparent wid"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94900",
					Color = 4288988160u,
					TypeNumber = 1024,
					IndexData = 17,
					SubMaterialName = "BackingSheet CAP"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94901",
					Color = 4294034447u,
					TypeNumber = 1024,
					IndexData = 18,
					SubMaterialName = "BackingSheet CAP"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94902",
					Color = 4288696877u,
					TypeNumber = 1024,
					IndexData = 19,
					SubMaterialName = "BackingSheet HAT"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94903",
					Color = 4294944000u,
					TypeNumber = 1024,
					IndexData = 20,
					SubMaterialName = "BackingSheet CAP"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94904",
					Color = 4294960324u,
					TypeNumber = 1024,
					IndexData = 21,
					SubMaterialName = "BackingSheet HAT"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94905",
					Color = 4294958765u,
					TypeNumber = 1024,
					IndexData = 22,
					SubMaterialName = "BackingSheet HAT"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94906",
					Color = 4294303411u,
					TypeNumber = 1024,
					IndexData = 23,
					SubMaterialName = "BackingSheet CAP"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94907",
					Color = 4292786311u,
					TypeNumber = 1024,
					IndexData = 24,
					SubMaterialName = "BackingSheet CAP"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94908",
					Color = 4292613180u,
					TypeNumber = 1024,
					IndexData = 25,
					SubMaterialName = "BackingSheet CAP"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94909",
					Color = 4294901760u,
					TypeNumber = 1024,
					IndexData = 32,
					SubMaterialName = "BackingSheet CAP"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94910",
					Color = 4279942300u,
					TypeNumber = 1024,
					IndexData = 49,
					SubMaterialName = "BackingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94911",
					Color = 4281257073u,
					TypeNumber = 1024,
					IndexData = 50,
					SubMaterialName = "BackingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94912",
					Color = 4281637083u,
					TypeNumber = 1024,
					IndexData = 51,
					SubMaterialName = "BackingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94913",
					Color = 4288371126u,
					TypeNumber = 1024,
					IndexData = 52,
					SubMaterialName = "BackingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94914",
					Color = 4281616734u,
					TypeNumber = 1024,
					IndexData = 53,
					SubMaterialName = "BackingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94915",
					Color = 4279672965u,
					TypeNumber = 1024,
					IndexData = 54,
					SubMaterialName = "BackingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94916",
					Color = 4280790624u,
					TypeNumber = 1024,
					IndexData = 55,
					SubMaterialName = "BackingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94917",
					Color = 4280910009u,
					TypeNumber = 1024,
					IndexData = 56,
					SubMaterialName = "BackingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94918",
					Color = 4287513773u,
					TypeNumber = 1024,
					IndexData = 57,
					SubMaterialName = "BackingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA94919",
					Color = 4281089616u,
					TypeNumber = 1024,
					IndexData = 64,
					SubMaterialName = "BackingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA29910",
					Color = 4292072403u,
					TypeNumber = 1280,
					IndexData = 65,
					SubMaterialName = "ToppingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA29911",
					Color = 4290822336u,
					TypeNumber = 1280,
					IndexData = 66,
					SubMaterialName = "ToppingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA29912",
					Color = 4289309097u,
					TypeNumber = 1280,
					IndexData = 67,
					SubMaterialName = "ToppingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA29913",
					Color = 4286611584u,
					TypeNumber = 1280,
					IndexData = 68,
					SubMaterialName = "ToppingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA29914",
					Color = 4285098345u,
					TypeNumber = 1280,
					IndexData = 69,
					SubMaterialName = "ToppingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA29915",
					Color = 4286023833u,
					TypeNumber = 1280,
					IndexData = 70,
					SubMaterialName = "ToppingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA29916",
					Color = 4285563024u,
					TypeNumber = 1280,
					IndexData = 71,
					SubMaterialName = "ToppingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA29917",
					Color = 4281290575u,
					TypeNumber = 1280,
					IndexData = 72,
					SubMaterialName = "ToppingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA29918",
					Color = 4278190080u,
					TypeNumber = 1280,
					IndexData = 73,
					SubMaterialName = "ToppingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA29919",
					Color = 4294965468u,
					TypeNumber = 1280,
					IndexData = 80,
					SubMaterialName = "ToppingSheet"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23700",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 81,
					SubMaterialName = "ORGAN  DB  75/11"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23701",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 82,
					SubMaterialName = "ORGAN  DB  70/11"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23702",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 83,
					SubMaterialName = "ORGAN  DB  60/12"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23703",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 84,
					SubMaterialName = "ORGAN  DB  90/14"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23704",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 85,
					SubMaterialName = "ORGAN  DB 130/21"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23705",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 86,
					SubMaterialName = "ORGAN  DB 100/16"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23706",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 87,
					SubMaterialName = "ORGAN  DB 140/22"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23707",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 88,
					SubMaterialName = "ORGAN  DB 120/19"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23708",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 89,
					SubMaterialName = "ORGAN  DB  60/ 8"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23709",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 96,
					SubMaterialName = "ORGAN  DB 125/20"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23740",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 97,
					SubMaterialName = "ORGAN  DP  75/11"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23741",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 98,
					SubMaterialName = "ORGAN  DP  70/10"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23742",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 99,
					SubMaterialName = "ORGAN  DP  60/12"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23743",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 100,
					SubMaterialName = "ORGAN  DP  90/14"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23744",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 101,
					SubMaterialName = "ORGAN  DP 100/18"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23745",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 102,
					SubMaterialName = "ORGAN  DP 100/16"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23746",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 103,
					SubMaterialName = "ORGAN  DP 110/16"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23747",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 104,
					SubMaterialName = "ORGAN  DP 120/19"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23748",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 105,
					SubMaterialName = "ORGAN  DP 120/20"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA23749",
					Color = 0u,
					TypeNumber = 1536,
					IndexData = 112,
					SubMaterialName = "ORGAN  DP 130/21"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA49900",
					Color = 4278190080u,
					TypeNumber = 2048,
					IndexData = 129,
					SubMaterialName = "Ribbon"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA49901",
					Color = 4293295650u,
					TypeNumber = 2048,
					IndexData = 130,
					SubMaterialName = "Ribbon"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA49902",
					Color = 4293348412u,
					TypeNumber = 2048,
					IndexData = 131,
					SubMaterialName = "Ribbon"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA49903",
					Color = 4293718257u,
					TypeNumber = 2048,
					IndexData = 132,
					SubMaterialName = "Ribbon"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA49904",
					Color = 4287997350u,
					TypeNumber = 2048,
					IndexData = 133,
					SubMaterialName = "Ribbon"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA49905",
					Color = 4294155282u,
					TypeNumber = 2048,
					IndexData = 134,
					SubMaterialName = "Ribbon"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA49906",
					Color = 4292039680u,
					TypeNumber = 2048,
					IndexData = 135,
					SubMaterialName = "Ribbon"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA49907",
					Color = 4290787627u,
					TypeNumber = 2048,
					IndexData = 136,
					SubMaterialName = "Ribbon"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA49908",
					Color = 4290626503u,
					TypeNumber = 2048,
					IndexData = 137,
					SubMaterialName = "Ribbon"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA49909",
					Color = 4286549133u,
					TypeNumber = 2048,
					IndexData = 144,
					SubMaterialName = "Ribbon"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA92700",
					Color = 4288988160u,
					TypeNumber = 3072,
					IndexData = 145,
					SubMaterialName = "Zigzag cord"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA92701",
					Color = 4284524823u,
					TypeNumber = 3072,
					IndexData = 146,
					SubMaterialName = "Zigzag cord"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA92702",
					Color = 4278225408u,
					TypeNumber = 3072,
					IndexData = 147,
					SubMaterialName = "Zigzag cord"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA92703",
					Color = 4278234025u,
					TypeNumber = 3072,
					IndexData = 148,
					SubMaterialName = "Zigzag cord"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA92704",
					Color = 4280000994u,
					TypeNumber = 3072,
					IndexData = 149,
					SubMaterialName = "Zigzag cord"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA92705",
					Color = 4278210799u,
					TypeNumber = 3072,
					IndexData = 150,
					SubMaterialName = "Zigzag cord"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA92706",
					Color = 4285137151u,
					TypeNumber = 3072,
					IndexData = 151,
					SubMaterialName = "Zigzag cord"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA92707",
					Color = 4289331455u,
					TypeNumber = 3072,
					IndexData = 152,
					SubMaterialName = "Zigzag cord"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA92708",
					Color = 4294210256u,
					TypeNumber = 3072,
					IndexData = 153,
					SubMaterialName = "Zigzag cord"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA92709",
					Color = 4293202944u,
					TypeNumber = 3072,
					IndexData = 160,
					SubMaterialName = "Zigzag cord"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA78400",
					Color = 4286732844u,
					TypeNumber = 2816,
					IndexData = 177,
					SubMaterialName = "Sequin 09mm"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA78401",
					Color = 4285368164u,
					TypeNumber = 2816,
					IndexData = 178,
					SubMaterialName = "Sequin 09mm"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA78402",
					Color = 4284774023u,
					TypeNumber = 2816,
					IndexData = 179,
					SubMaterialName = "Sequin 06mm"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA78403",
					Color = 4285948042u,
					TypeNumber = 2816,
					IndexData = 180,
					SubMaterialName = "Sequin 06mm"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA78404",
					Color = 4288696877u,
					TypeNumber = 2816,
					IndexData = 181,
					SubMaterialName = "Sequin 06mm"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA78405",
					Color = 4279942300u,
					TypeNumber = 2816,
					IndexData = 182,
					SubMaterialName = "Sequin 12mm"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA78406",
					Color = 4281257073u,
					TypeNumber = 2816,
					IndexData = 183,
					SubMaterialName = "Sequin 12mm"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA78407",
					Color = 4281637083u,
					TypeNumber = 2816,
					IndexData = 184,
					SubMaterialName = "Sequin 12mm"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA78408",
					Color = 4288371126u,
					TypeNumber = 2816,
					IndexData = 185,
					SubMaterialName = "Sequin 09mm"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA78409",
					Color = 4281616734u,
					TypeNumber = 2816,
					IndexData = 192,
					SubMaterialName = "Sequin 15mm"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-SL02-00",
					Color = 0u,
					TypeNumber = 3328,
					IndexData = 161,
					SubMaterialName = "Adhesive"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-SL02-01",
					Color = 0u,
					TypeNumber = 3328,
					IndexData = 162,
					SubMaterialName = "Adhesive"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-SL02-02",
					Color = 0u,
					TypeNumber = 3328,
					IndexData = 163,
					SubMaterialName = "Adhesive"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA50303",
					Color = 0u,
					TypeNumber = 4096,
					IndexData = 164,
					SubMaterialName = "Transfer film"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA50304",
					Color = 0u,
					TypeNumber = 4096,
					IndexData = 165,
					SubMaterialName = "Transfer film"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA50305",
					Color = 0u,
					TypeNumber = 4096,
					IndexData = 166,
					SubMaterialName = "Transfer film"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA50306",
					Color = 0u,
					TypeNumber = 4096,
					IndexData = 167,
					SubMaterialName = "Transfer film"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA50307",
					Color = 0u,
					TypeNumber = 4096,
					IndexData = 168,
					SubMaterialName = "Transfer film"
				},
				new SubMaterial
				{
					bPossession = true,
					FactoryCode = "EF-MA50308",
					Color = 0u,
					TypeNumber = 4096,
					IndexData = 169,
					SubMaterialName = "Transfer film"
				}
			};
		}
	}
}
