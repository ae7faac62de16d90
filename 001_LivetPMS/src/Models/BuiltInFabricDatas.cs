/*
 * Builds a hard-coded catalogue of 220 Fabric records and returns it as a newly built
 * ObservableCollection on every call to Create. The one method fills a local collection with
 * records in IndexData order from 1 to 220 and hands it to the caller. It keeps no static field,
 * so two calls never share a collection or a Fabric instance. Every record sets bPossession to
 * true, FabricName to "Genuine article" and Comment to "(Built in data)". The records differ only
 * in FactoryCode, Color, MaterialNumber, IndexData and TypeString, and there is no call order to
 * respect.
 */
using System.Collections.ObjectModel;

namespace LivetPMS.Models
{
    /// <summary>
    /// Static and without fields: the catalogue exists only as the literals inside Create, so there
    /// is nothing to initialise or reset between calls. Editing a built-in record means editing its
    /// Add call below. As written, each Add call's position matches its IndexData: the first call
    /// holds 1, the second 2, and so on up to 220 in the last call.
    /// </summary>
    public static class BuiltInFabricDatas
    {
        /// <summary>
        /// Builds the result with 220 Add calls in a fixed sequence, with no loop, lookup or
        /// branching, so the output is identical on every call. In the returned list,
        /// fs[i].IndexData equals i + 1 for every i from 0 to 219. For example, fs[0] has IndexData
        /// 1 and fs[219] has IndexData 220. While the list is unchanged, a caller can turn an
        /// IndexData into a list position by subtracting one. Each call creates new Fabric objects,
        /// so a caller that edits or removes records changes only its own copy.
        /// </summary>
        public static ObservableCollection<Fabric> Create()
        {
            // The collection is filled before any other code holds a reference to it, so the
            // CollectionChanged notification raised by each Add reaches no subscriber. Whatever
            // binds to the returned collection sees all 220 records at once rather than a stream
            // of additions.
            ObservableCollection<Fabric> fs = new ObservableCollection<Fabric>();
            // This is the first of ten blocks of 22 records. Apart from IndexData, FactoryCode is
            // the only field whose value differs on every record. All codes share the prefix
            // EF-DE00483 and end in a distinct tail. Color, MaterialNumber and TypeString repeat
            // across records, so none of them can pick out a single entry. Every Color literal in
            // the list starts with the byte 0xFF.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832001",Color=0xFFA4C400,MaterialNumber=3072,IndexData=1,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            // The first four records all have TypeString "T-shirt", yet their MaterialNumber
            // alternates 3072, 5120, 3072, 5120. So MaterialNumber is set per record and does not
            // follow from the garment type.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832002",Color=0xFF60A917,MaterialNumber=5120,IndexData=2,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832003",Color=0xFF008A00,MaterialNumber=3072,IndexData=3,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832004",Color=0xFF00ABA9,MaterialNumber=5120,IndexData=4,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            // TypeString is free text repeated across many records. "cap" covers IndexData 5
            // through 11 in a row and reappears at 31, 75, 114, 143, 153 and 192. A filter on
            // TypeString therefore returns a group of Fabric objects rather than one.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832005",Color=0xFF1BA1E2,MaterialNumber=3072,IndexData=5,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832006",Color=0xFF0050EF,MaterialNumber=3072,IndexData=6,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832007",Color=0xFF6A00FF,MaterialNumber=3072,IndexData=7,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832008",Color=0xFFAA00FF,MaterialNumber=3072,IndexData=8,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832009",Color=0xFFF472D0,MaterialNumber=3072,IndexData=9,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832010",Color=0xFFD80073,MaterialNumber=3072,IndexData=10,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832011",Color=0xFFA20025,MaterialNumber=3072,IndexData=11,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            // IndexData 12 to 21 alternate between "dress shirt" and "polo shirt". The same type
            // does not fix a MaterialNumber: the dress shirt at 12 carries 5120, while the dress
            // shirt at 16 carries 3072.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832012",Color=0xFFE51400,MaterialNumber=5120,IndexData=12,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832013",Color=0xFFFA6800,MaterialNumber=5120,IndexData=13,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832014",Color=0xFFF0A30A,MaterialNumber=5120,IndexData=14,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832015",Color=0xFFE3C800,MaterialNumber=5120,IndexData=15,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832016",Color=0xFF825A2C,MaterialNumber=3072,IndexData=16,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832017",Color=0xFF6D8764,MaterialNumber=3072,IndexData=17,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832018",Color=0xFF647687,MaterialNumber=3072,IndexData=18,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832019",Color=0xFF76608A,MaterialNumber=3072,IndexData=19,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832020",Color=0xFFA0522D,MaterialNumber=3072,IndexData=20,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832021",Color=0xFF1ABC9C,MaterialNumber=3072,IndexData=21,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            // This record closes the first block, so its FactoryCode tail 022 lines up with
            // IndexData 22. MaterialNumber 2560 appears here for the first time and recurs only at
            // IndexData 104, 105, 144 and 183.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004832022",Color=0xFF2ECC71,MaterialNumber=2560,IndexData=22,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="fleec"});
            // The second block starts here. The digit before the three-digit tail moves from 2 to
            // 3, while IndexData keeps counting instead of restarting. Across the eight blocks
            // coded 4832 to 4839, IndexData equals (that digit - 2) × 22 + tail. For
            // EF-DE004835007 this gives (5 - 2) × 22 + 7 = 73, which is the IndexData written on
            // that record.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833001",Color=0xFF3498DB,MaterialNumber=3072,IndexData=23,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="peacoa"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833002",Color=0xFF9B59B6,MaterialNumber=3072,IndexData=24,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="top coat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833003",Color=0xFF34495E,MaterialNumber=3072,IndexData=25,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="sneaker"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833004",Color=0xFF16A085,MaterialNumber=3072,IndexData=26,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="lingerie"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833005",Color=0xFF27AE60,MaterialNumber=3072,IndexData=27,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="brassiere"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833006",Color=0xFF2980B9,MaterialNumber=3072,IndexData=28,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="baby-doll"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833007",Color=0xFF8E44AD,MaterialNumber=3072,IndexData=29,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="petticoat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833008",Color=0xFF2C3E50,MaterialNumber=3072,IndexData=30,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="scarf"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833009",Color=0xFFF1C40F,MaterialNumber=3072,IndexData=31,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833010",Color=0xFFFFA07A,MaterialNumber=3072,IndexData=32,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="hat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833011",Color=0xFFFF7F50,MaterialNumber=5120,IndexData=33,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="glove"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833012",Color=0xFFFF6347,MaterialNumber=3072,IndexData=34,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="down jacket"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833013",Color=0xFFFF4500,MaterialNumber=3072,IndexData=35,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="car coat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833014",Color=0xFFFF8C00,MaterialNumber=5120,IndexData=36,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="anorak"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833015",Color=0xFFFFA500,MaterialNumber=3072,IndexData=37,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="tuxedo"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833016",Color=0xFFFFD700,MaterialNumber=3072,IndexData=38,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833017",Color=0xFFFFFF00,MaterialNumber=3072,IndexData=39,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833018",Color=0xFFFFFFE0,MaterialNumber=3072,IndexData=40,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833019",Color=0xFFFFFACD,MaterialNumber=3072,IndexData=41,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833020",Color=0xFFFAFAD2,MaterialNumber=3072,IndexData=42,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouse"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833021",Color=0xFFFFEFD5,MaterialNumber=3072,IndexData=43,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouson"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004833022",Color=0xFFFFE4B5,MaterialNumber=3072,IndexData=44,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="vest"});
            // The third block uses digit 4, so the block formula gives (4 - 2) × 22 + 1 = 45 for
            // its first record, matching the IndexData here. The tails again run from 001 to 022,
            // ending at IndexData 66.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834001",Color=0xFFFFDAB9,MaterialNumber=3072,IndexData=45,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="sweats"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834002",Color=0xFFEEE8AA,MaterialNumber=3072,IndexData=46,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cardigan"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834003",Color=0xFFF0E68C,MaterialNumber=3072,IndexData=47,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="tunic"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834004",Color=0xFFDCDCDC,MaterialNumber=3072,IndexData=48,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="camisole"});
            // This is the first record with MaterialNumber 1792. Every record whose TypeString is
            // "jeans" carries 1792 (IndexData 49, 93, 132, 171 and 210), and no other record uses
            // that value.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834005",Color=0xFFD3D3D3,MaterialNumber=1792,IndexData=49,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="jeans"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834006",Color=0xFFC0C0C0,MaterialNumber=3072,IndexData=50,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="slacks"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834007",Color=0xFFA9A9A9,MaterialNumber=3072,IndexData=51,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cargo pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834008",Color=0xFF808080,MaterialNumber=3072,IndexData=52,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="capri pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834009",Color=0xFF696969,MaterialNumber=3072,IndexData=53,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="chino pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834010",Color=0xFF778899,MaterialNumber=3072,IndexData=54,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="culottes"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834011",Color=0xFF708090,MaterialNumber=3072,IndexData=55,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="wide pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834012",Color=0xFF2F4F4F,MaterialNumber=3072,IndexData=56,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="joggers"});
            // Color 0xFF000000 here recurs at IndexData 124 and 191. This follows from the Color
            // sequence restarting every 67 records, as described at IndexData 68.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834013",Color=0xFF000000,MaterialNumber=3072,IndexData=57,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="skirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834014",Color=0xFFFFF8DC,MaterialNumber=3072,IndexData=58,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="wrap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834015",Color=0xFFFFEBCD,MaterialNumber=3072,IndexData=59,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="pajamas"});
            // The T-shirt at IndexData 60 uses MaterialNumber 5120, while the T-shirt at 39 uses
            // 3072. This again shows that MaterialNumber is chosen per record.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834016",Color=0xFFFFE4C4,MaterialNumber=5120,IndexData=60,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834017",Color=0xFFFFDEAD,MaterialNumber=3072,IndexData=61,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834018",Color=0xFFF5DEB3,MaterialNumber=3072,IndexData=62,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834019",Color=0xFFDEB887,MaterialNumber=3072,IndexData=63,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouse"});
            // IndexData 64 through 69 form the only run with MaterialNumber 6656. The record at 70
            // drops back to 3072, and 6656 appears nowhere else in the list.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834020",Color=0xFFDC143C,MaterialNumber=6656,IndexData=64,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouson"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834021",Color=0xFFFF0000,MaterialNumber=6656,IndexData=65,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="camisole"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004834022",Color=0xFFB22222,MaterialNumber=6656,IndexData=66,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="fleece"});
            // The fourth block uses digit 5 and starts at (5 - 2) × 22 + 1 = 67, matching the
            // IndexData written here.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835001",Color=0xFF8B0000,MaterialNumber=6656,IndexData=67,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="peacoat"});
            // Color values repeat with a period of 67. This record at IndexData 68 reuses the
            // Color of IndexData 1, and the same value returns at 135 and 202. In general, the
            // record at n greater than 67 has the Color of n - 67. So the last record, 220,
            // matches 153, 86 and 19. Color therefore cannot identify a record, and mapping a
            // colour back to a Fabric yields several candidates.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835002",Color=0xFFA4C400,MaterialNumber=6656,IndexData=68,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="top coat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835003",Color=0xFF60A917,MaterialNumber=6656,IndexData=69,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="sneaker"});
            // MaterialNumber returns to 3072 after the 6656 run. 3072 is the most frequent value
            // in the list, and only the records called out elsewhere use 1792, 2560 or 6656.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835004",Color=0xFF008A00,MaterialNumber=3072,IndexData=70,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="lingerie"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835005",Color=0xFF00ABA9,MaterialNumber=3072,IndexData=71,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="brassiere"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835006",Color=0xFF1BA1E2,MaterialNumber=3072,IndexData=72,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="baby-doll"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835007",Color=0xFF0050EF,MaterialNumber=3072,IndexData=73,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="petticoat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835008",Color=0xFF6A00FF,MaterialNumber=5120,IndexData=74,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="scarf"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835009",Color=0xFFAA00FF,MaterialNumber=3072,IndexData=75,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835010",Color=0xFFF472D0,MaterialNumber=3072,IndexData=76,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="hat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835011",Color=0xFFD80073,MaterialNumber=3072,IndexData=77,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="glove"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835012",Color=0xFFA20025,MaterialNumber=3072,IndexData=78,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="down jacket"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835013",Color=0xFFE51400,MaterialNumber=3072,IndexData=79,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="car coat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835014",Color=0xFFFA6800,MaterialNumber=3072,IndexData=80,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="anorak"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835015",Color=0xFFF0A30A,MaterialNumber=3072,IndexData=81,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="tuxedo"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835016",Color=0xFFE3C800,MaterialNumber=3072,IndexData=82,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835017",Color=0xFF825A2C,MaterialNumber=3072,IndexData=83,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835018",Color=0xFF6D8764,MaterialNumber=3072,IndexData=84,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835019",Color=0xFF647687,MaterialNumber=3072,IndexData=85,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835020",Color=0xFF76608A,MaterialNumber=3072,IndexData=86,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouse"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835021",Color=0xFFA0522D,MaterialNumber=3072,IndexData=87,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouson"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004835022",Color=0xFF1ABC9C,MaterialNumber=3072,IndexData=88,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="vest"});
            // The fifth block uses digit 6 and starts at (6 - 2) × 22 + 1 = 89, continuing the
            // count from the block that ended at 88.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836001",Color=0xFF2ECC71,MaterialNumber=5120,IndexData=89,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="sweats"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836002",Color=0xFF3498DB,MaterialNumber=3072,IndexData=90,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cardigan"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836003",Color=0xFF9B59B6,MaterialNumber=5120,IndexData=91,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="tunic"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836004",Color=0xFF34495E,MaterialNumber=3072,IndexData=92,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="camisole"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836005",Color=0xFF16A085,MaterialNumber=1792,IndexData=93,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="jeans"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836006",Color=0xFF27AE60,MaterialNumber=3072,IndexData=94,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="slacks"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836007",Color=0xFF2980B9,MaterialNumber=3072,IndexData=95,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cargo pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836008",Color=0xFF8E44AD,MaterialNumber=3072,IndexData=96,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="capri pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836009",Color=0xFF2C3E50,MaterialNumber=3072,IndexData=97,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="chino pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836010",Color=0xFFF1C40F,MaterialNumber=3072,IndexData=98,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="culottes"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836011",Color=0xFFFFA07A,MaterialNumber=3072,IndexData=99,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="wide pants "});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836012",Color=0xFFFF7F50,MaterialNumber=3072,IndexData=100,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="joggers"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836013",Color=0xFFFF6347,MaterialNumber=3072,IndexData=101,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="skirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836014",Color=0xFFFF4500,MaterialNumber=3072,IndexData=102,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="wrap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836015",Color=0xFFFF8C00,MaterialNumber=3072,IndexData=103,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="pajamas"});
            // IndexData 104 and 105 are consecutive "fleece" records that both use MaterialNumber
            // 2560. They differ only in FactoryCode, Color and IndexData.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836016",Color=0xFFFFA500,MaterialNumber=2560,IndexData=104,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="fleece"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836017",Color=0xFFFFD700,MaterialNumber=2560,IndexData=105,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="fleece"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836018",Color=0xFFFFFF00,MaterialNumber=3072,IndexData=106,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="peacoat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836019",Color=0xFFFFFFE0,MaterialNumber=3072,IndexData=107,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="top"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836020",Color=0xFFFFFACD,MaterialNumber=3072,IndexData=108,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="sneaker"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836021",Color=0xFFFAFAD2,MaterialNumber=3072,IndexData=109,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="lingerie"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004836022",Color=0xFFFFEFD5,MaterialNumber=3072,IndexData=110,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="brassiere"});
            // The sixth block uses digit 7 and starts at (7 - 2) × 22 + 1 = 111. Like every block
            // in this numbering, it runs through tail 022.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837001",Color=0xFFFFE4B5,MaterialNumber=3072,IndexData=111,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="baby-doll"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837002",Color=0xFFFFDAB9,MaterialNumber=5120,IndexData=112,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="petticoat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837003",Color=0xFFEEE8AA,MaterialNumber=3072,IndexData=113,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="scarf"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837004",Color=0xFFF0E68C,MaterialNumber=3072,IndexData=114,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837005",Color=0xFFDCDCDC,MaterialNumber=3072,IndexData=115,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="hat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837006",Color=0xFFD3D3D3,MaterialNumber=3072,IndexData=116,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="glove"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837007",Color=0xFFC0C0C0,MaterialNumber=3072,IndexData=117,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="down jacket"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837008",Color=0xFFA9A9A9,MaterialNumber=3072,IndexData=118,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="car coat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837009",Color=0xFF808080,MaterialNumber=3072,IndexData=119,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="anorak"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837010",Color=0xFF696969,MaterialNumber=3072,IndexData=120,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="tuxedo"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837011",Color=0xFF778899,MaterialNumber=3072,IndexData=121,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837012",Color=0xFF708090,MaterialNumber=3072,IndexData=122,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837013",Color=0xFF2F4F4F,MaterialNumber=3072,IndexData=123,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837014",Color=0xFF000000,MaterialNumber=3072,IndexData=124,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837015",Color=0xFFFFF8DC,MaterialNumber=3072,IndexData=125,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouse"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837016",Color=0xFFFFEBCD,MaterialNumber=3072,IndexData=126,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouson"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837017",Color=0xFFFFE4C4,MaterialNumber=3072,IndexData=127,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="vest"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837018",Color=0xFFFFDEAD,MaterialNumber=3072,IndexData=128,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="sweats"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837019",Color=0xFFF5DEB3,MaterialNumber=3072,IndexData=129,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cardigan"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837020",Color=0xFFDEB887,MaterialNumber=3072,IndexData=130,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="tunic"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837021",Color=0xFFDC143C,MaterialNumber=3072,IndexData=131,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="camisole"});
            // Tail 022 ends the sixth block at (7 - 2) × 22 + 22 = 132. This is one of the jeans
            // records, again with MaterialNumber 1792.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004837022",Color=0xFFFF0000,MaterialNumber=1792,IndexData=132,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="jeans"});
            // The seventh block uses digit 8 and starts at (8 - 2) × 22 + 1 = 133.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838001",Color=0xFFB22222,MaterialNumber=5120,IndexData=133,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="slacks"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838002",Color=0xFF8B0000,MaterialNumber=3072,IndexData=134,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cargo pants"});
            // IndexData 135 begins the third pass through the 67-entry Color sequence, so its
            // Color equals that of 68 and of 1.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838003",Color=0xFFA4C400,MaterialNumber=3072,IndexData=135,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="capri pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838004",Color=0xFF60A917,MaterialNumber=3072,IndexData=136,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="chino pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838005",Color=0xFF008A00,MaterialNumber=3072,IndexData=137,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="culottes"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838006",Color=0xFF00ABA9,MaterialNumber=3072,IndexData=138,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="wide pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838007",Color=0xFF1BA1E2,MaterialNumber=3072,IndexData=139,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="joggers"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838008",Color=0xFF0050EF,MaterialNumber=3072,IndexData=140,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="skirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838009",Color=0xFF6A00FF,MaterialNumber=3072,IndexData=141,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="wrap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838010",Color=0xFFAA00FF,MaterialNumber=3072,IndexData=142,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="pajamas"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838011",Color=0xFFF472D0,MaterialNumber=3072,IndexData=143,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838012",Color=0xFFD80073,MaterialNumber=2560,IndexData=144,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="fleece"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838013",Color=0xFFA20025,MaterialNumber=3072,IndexData=145,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="peacoat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838014",Color=0xFFE51400,MaterialNumber=3072,IndexData=146,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="top coat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838015",Color=0xFFFA6800,MaterialNumber=3072,IndexData=147,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="sneaker"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838016",Color=0xFFF0A30A,MaterialNumber=5120,IndexData=148,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="lingerie"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838017",Color=0xFFE3C800,MaterialNumber=3072,IndexData=149,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="brassiere"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838018",Color=0xFF825A2C,MaterialNumber=3072,IndexData=150,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="baby-doll"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838019",Color=0xFF6D8764,MaterialNumber=3072,IndexData=151,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="petticoat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838020",Color=0xFF647687,MaterialNumber=3072,IndexData=152,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="scarf"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838021",Color=0xFF76608A,MaterialNumber=3072,IndexData=153,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004838022",Color=0xFFA0522D,MaterialNumber=3072,IndexData=154,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="hat"});
            // The eighth and last block in the 4832 to 4839 numbering uses digit 9 and starts at
            // (9 - 2) × 22 + 1 = 155.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839001",Color=0xFF1ABC9C,MaterialNumber=3072,IndexData=155,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="glove"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839002",Color=0xFF2ECC71,MaterialNumber=3072,IndexData=156,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="down jacket"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839003",Color=0xFF3498DB,MaterialNumber=3072,IndexData=157,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="car coat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839004",Color=0xFF9B59B6,MaterialNumber=3072,IndexData=158,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="anorak"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839005",Color=0xFF34495E,MaterialNumber=3072,IndexData=159,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="tuxedo"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839006",Color=0xFF16A085,MaterialNumber=5120,IndexData=160,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839007",Color=0xFF27AE60,MaterialNumber=5120,IndexData=161,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839008",Color=0xFF2980B9,MaterialNumber=3072,IndexData=162,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839009",Color=0xFF8E44AD,MaterialNumber=3072,IndexData=163,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839010",Color=0xFF2C3E50,MaterialNumber=3072,IndexData=164,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouse"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839011",Color=0xFFF1C40F,MaterialNumber=3072,IndexData=165,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouson"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839012",Color=0xFFFFA07A,MaterialNumber=3072,IndexData=166,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="vest"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839013",Color=0xFFFF7F50,MaterialNumber=3072,IndexData=167,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="sweats"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839014",Color=0xFFFF6347,MaterialNumber=3072,IndexData=168,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cardigan"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839015",Color=0xFFFF4500,MaterialNumber=3072,IndexData=169,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="tunic"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839016",Color=0xFFFF8C00,MaterialNumber=3072,IndexData=170,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="camisole"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839017",Color=0xFFFFA500,MaterialNumber=1792,IndexData=171,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="jeans"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839018",Color=0xFFFFD700,MaterialNumber=5120,IndexData=172,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="slacks"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839019",Color=0xFFFFFF00,MaterialNumber=3072,IndexData=173,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cargo pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839020",Color=0xFFFFFFE0,MaterialNumber=5120,IndexData=174,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="capri pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839021",Color=0xFFFFFACD,MaterialNumber=3072,IndexData=175,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="chino pants"});
            // This is the last record the block formula covers: (9 - 2) × 22 + 22 = 176. The
            // records after it use a different FactoryCode layout, so that formula no longer
            // yields their IndexData.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004839022",Color=0xFFFAFAD2,MaterialNumber=3072,IndexData=176,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="culottes"});

            // The ninth block switches to codes EF-DE0048301 followed by a two-digit tail from 01
            // to 22, while IndexData continues at 176 + tail, starting at 177. Sorted as strings,
            // EF-DE004830101 comes before EF-DE004832001, because the character after EF-DE00483
            // is 0 rather than 2. So sorting by FactoryCode does not reproduce IndexData order.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830101",Color=0xFFFFEFD5,MaterialNumber=3072,IndexData=177,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="wide pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830102",Color=0xFFFFE4B5,MaterialNumber=3072,IndexData=178,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="joggers"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830103",Color=0xFFFFDAB9,MaterialNumber=3072,IndexData=179,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="skirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830104",Color=0xFFEEE8AA,MaterialNumber=3072,IndexData=180,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="wrap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830105",Color=0xFFF0E68C,MaterialNumber=3072,IndexData=181,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="pajamas"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830106",Color=0xFFDCDCDC,MaterialNumber=3072,IndexData=182,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            // IndexData 183 is the last record with MaterialNumber 2560.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830107",Color=0xFFD3D3D3,MaterialNumber=2560,IndexData=183,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="fleece"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830108",Color=0xFFC0C0C0,MaterialNumber=3072,IndexData=184,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="peacoat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830109",Color=0xFFA9A9A9,MaterialNumber=3072,IndexData=185,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="top coat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830110",Color=0xFF808080,MaterialNumber=3072,IndexData=186,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="sneaker"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830111",Color=0xFF696969,MaterialNumber=3072,IndexData=187,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="lingerie"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830112",Color=0xFF778899,MaterialNumber=3072,IndexData=188,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="brassiere"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830113",Color=0xFF708090,MaterialNumber=3072,IndexData=189,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="baby-doll"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830114",Color=0xFF2F4F4F,MaterialNumber=3072,IndexData=190,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="petticoat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830115",Color=0xFF000000,MaterialNumber=3072,IndexData=191,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="scarf"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830116",Color=0xFFFFF8DC,MaterialNumber=5120,IndexData=192,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cap"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830117",Color=0xFFFFEBCD,MaterialNumber=3072,IndexData=193,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="hat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830118",Color=0xFFFFE4C4,MaterialNumber=3072,IndexData=194,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="glove"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830119",Color=0xFFFFDEAD,MaterialNumber=5120,IndexData=195,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="down jacket"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830120",Color=0xFFF5DEB3,MaterialNumber=3072,IndexData=196,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="car coat"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830121",Color=0xFFDEB887,MaterialNumber=3072,IndexData=197,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="anorak"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830122",Color=0xFFDC143C,MaterialNumber=3072,IndexData=198,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="tuxedo"});
            // The tenth block uses codes EF-DE0048302 plus tails 01 to 22, continuing IndexData at
            // 176 + 22 + 1 = 199. Within this block, tail t maps to IndexData 198 + t.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830201",Color=0xFFFF0000,MaterialNumber=3072,IndexData=199,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830202",Color=0xFFB22222,MaterialNumber=3072,IndexData=200,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="T-shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830203",Color=0xFF8B0000,MaterialNumber=3072,IndexData=201,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="dress shirt"});
            // IndexData 202 starts the fourth pass of the Color sequence. Since 220 - 201 = 19,
            // the final 19 records reuse the Colors of IndexData 1 to 19 in the same order.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830204",Color=0xFFA4C400,MaterialNumber=3072,IndexData=202,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="polo shirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830205",Color=0xFF60A917,MaterialNumber=3072,IndexData=203,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouse"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830206",Color=0xFF008A00,MaterialNumber=3072,IndexData=204,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="blouson"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830207",Color=0xFF00ABA9,MaterialNumber=3072,IndexData=205,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="vest"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830208",Color=0xFF1BA1E2,MaterialNumber=5120,IndexData=206,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="sweats"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830209",Color=0xFF0050EF,MaterialNumber=3072,IndexData=207,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cardigan"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830210",Color=0xFF6A00FF,MaterialNumber=5120,IndexData=208,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="tunic"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830211",Color=0xFFAA00FF,MaterialNumber=3072,IndexData=209,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="camisole"});
            // This is the last jeans record, IndexData 210, with MaterialNumber 1792 like the
            // other four.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830212",Color=0xFFF472D0,MaterialNumber=1792,IndexData=210,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="jeans"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830213",Color=0xFFD80073,MaterialNumber=3072,IndexData=211,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="slacks"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830214",Color=0xFFA20025,MaterialNumber=3072,IndexData=212,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="cargo pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830215",Color=0xFFE51400,MaterialNumber=3072,IndexData=213,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="capri pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830216",Color=0xFFFA6800,MaterialNumber=3072,IndexData=214,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="chino pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830217",Color=0xFFF0A30A,MaterialNumber=5120,IndexData=215,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="culottes"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830218",Color=0xFFE3C800,MaterialNumber=3072,IndexData=216,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="wide pants"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830219",Color=0xFF825A2C,MaterialNumber=3072,IndexData=217,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="joggers"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830220",Color=0xFF6D8764,MaterialNumber=3072,IndexData=218,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="skirt"});
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830221",Color=0xFF647687,MaterialNumber=3072,IndexData=219,
            FabricName="Genuine article",Comment="(Built in data)",TypeString="wrap"});
            // In the final record, tail 22 of the tenth block gives 198 + 22 = 220. The list thus
            // ends after ten blocks of 22, or 220 records in total.
            fs.Add(new Fabric(){bPossession=true,FactoryCode="EF-DE004830222",Color=0xFF76608A,MaterialNumber=3072,IndexData=220,
                FabricName="Genuine article",Comment="(Built in data)",TypeString="pajamas"});
            // No other reference to the collection is kept here, so the caller owns it. Later
            // calls cannot see changes the caller makes to it or to its Fabric objects.
            return fs;
        }
    }
}
