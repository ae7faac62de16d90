/*
 * Builds the list of thread records that the program ships with and returns it as a new
 * ObservableCollection of ThreadData on each call to Create. Every record gets bPossession true,
 * MakerCode 65535 and a DetailName read from the SettingThreadDataLabel_Original setting, so
 * RegisterCode, FactoryCode, ThreadNumber, Color and FreeName are what set the records apart. The
 * 129 records fall into three runs by FreeName prefix: 20 Metro Colors, 20 Flat Colors and 89 HTML
 * Colors. The collection keeps insertion order, and that order is not RegisterCode order, so a
 * list index and a RegisterCode cannot be swapped for one another.
 */
using System.Collections.ObjectModel;

namespace LivetPMS.Models
{
    /// <summary>
    /// 組込糸情報データ作成クラス
    /// </summary>
    public static class BuiltInThreadDatas
    {
        /// <summary>
        /// 組込糸情報データ作成
        /// </summary>
        /// <returns>組込糸情報データ</returns>
        public static ObservableCollection<ThreadData> Create()
        {
            // The collection is local and new on every call, so each caller gets its own list and
            // its own ThreadData instances. Editing, removing or reordering entries in one result
            // leaves the next call's result untouched. No handler can be attached yet, so the 129
            // Add calls below raise CollectionChanged with nobody listening.
            ObservableCollection<ThreadData> builtInThreadDatas = new ObservableCollection<ThreadData>();

            // First Metro Colors record, at index 0. Across the first 40 records RegisterCode
            // rises by one while ThreadNumber falls by one from 767. Their sum therefore stays at
            // 768 (here 1 + 767) in every one of those records except RegisterCode 32. The
            // FactoryCode suffix rises together with RegisterCode.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 1,
                    FactoryCode = "ES-TRD082271",
                    MakerCode = 65535,
                    ThreadNumber = 767,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4288988160,
                    FreeName = "Metro Colors Lime"
                }
            );
            // Index 1, where both RegisterCode and ThreadNumber move one step (2 + 766 = 768). For
            // RegisterCode 1 to 15 the FactoryCode suffix is 082270 plus RegisterCode; here 082270
            // + 2 gives 082272.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 2,
                    FactoryCode = "ES-TRD082272",
                    MakerCode = 65535,
                    ThreadNumber = 766,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4284524823,
                    FreeName = "Metro Colors Green"
                }
            );
            // Index 2. Up to index 39 the list index equals RegisterCode minus one. From index 40
            // on, unused codes and out-of-order entries break that rule, so subtracting one from a
            // RegisterCode gives the wrong slot there.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 3,
                    FactoryCode = "ES-TRD082273",
                    MakerCode = 65535,
                    ThreadNumber = 765,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4278225408,
                    FreeName = "Metro Colors Emerald"
                }
            );
            // MakerCode is 65535 here and in every other record in the list. MakerCode alone
            // therefore never tells two built-in records apart.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 4,
                    FactoryCode = "ES-TRD082274",
                    MakerCode = 65535,
                    ThreadNumber = 764,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4278234025,
                    FreeName = "Metro Colors Teal"
                }
            );
            // DetailName is read from Properties.Settings.Default while Create runs. All 129
            // records of one call get the same label, and a later change to that setting appears
            // only in lists built after the change.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 5,
                    FactoryCode = "ES-TRD082275",
                    MakerCode = 65535,
                    ThreadNumber = 763,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4280000994,
                    FreeName = "Metro Colors Cyan"
                }
            );
            // Color is set from a decimal literal, and nothing in Create derives, checks or
            // converts it. Each record's color rests only on the number in its own initializer.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 6,
                    FactoryCode = "ES-TRD082276",
                    MakerCode = 65535,
                    ThreadNumber = 762,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4278210799,
                    FreeName = "Metro Colors Cobalt"
                }
            );
            // Index 6, with 7 + 761 = 768. FreeName is free text set per record. Its prefix, Metro
            // Colors for RegisterCode 1 to 20, is the only sign in the record of which run it
            // belongs to.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 7,
                    FactoryCode = "ES-TRD082277",
                    MakerCode = 65535,
                    ThreadNumber = 761,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4285137151,
                    FreeName = "Metro Colors Indigo"
                }
            );
            // RegisterCode 8 with sum 768. HTML Colors Violet appears later with a different
            // Color, so the color word after the prefix does not identify a record across runs.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 8,
                    FactoryCode = "ES-TRD082278",
                    MakerCode = 65535,
                    ThreadNumber = 760,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4289331455,
                    FreeName = "Metro Colors Violet"
                }
            );
            // Index 8. The object initializer sets these eight properties after ThreadData's
            // parameterless constructor runs, so any default that constructor gives them is
            // overwritten here.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 9,
                    FactoryCode = "ES-TRD082279",
                    MakerCode = 65535,
                    ThreadNumber = 759,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294210256,
                    FreeName = "Metro Colors Pink"
                }
            );
            // RegisterCode 10 with FactoryCode suffix 082270 + 10 = 082280, and 10 + 758 = 768.
            // All three sequences advance one step from the record before.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 10,
                    FactoryCode = "ES-TRD082280",
                    MakerCode = 65535,
                    ThreadNumber = 758,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292345971,
                    FreeName = "Metro Colors Magenta"
                }
            );
            // Index 10, with 11 + 757 = 768. A record named HTML Colors Crimson comes much later
            // under RegisterCode 127, with another Color and ThreadNumber.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 11,
                    FactoryCode = "ES-TRD082281",
                    MakerCode = 65535,
                    ThreadNumber = 757,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4288806949,
                    FreeName = "Metro Colors Crimson"
                }
            );
            // Each Add appends at the end. The order of these blocks is exactly the order callers
            // see when they enumerate, index or bind to the result.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 12,
                    FactoryCode = "ES-TRD082282",
                    MakerCode = 65535,
                    ThreadNumber = 756,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4293202944,
                    FreeName = "Metro Colors Red"
                }
            );
            // Index 12, with 13 + 755 = 768. Create has no branches or loops, so every call
            // produces the same 129 records in the same order; only the DetailName text can differ
            // between calls.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 13,
                    FactoryCode = "ES-TRD082283",
                    MakerCode = 65535,
                    ThreadNumber = 755,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294600704,
                    FreeName = "Metro Colors Orange"
                }
            );
            // RegisterCode 14, with 082270 + 14 = 082284 for the FactoryCode suffix and 14 + 754 =
            // 768.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 14,
                    FactoryCode = "ES-TRD082284",
                    MakerCode = 65535,
                    ThreadNumber = 754,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4293960458,
                    FreeName = "Metro Colors Amber"
                }
            );
            // Last record whose FactoryCode suffix falls in the run 082271 to 082285. That run
            // covers RegisterCode 1 to 15, fifteen records.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 15,
                    FactoryCode = "ES-TRD082285",
                    MakerCode = 65535,
                    ThreadNumber = 753,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4293117952,
                    FreeName = "Metro Colors Yellow"
                }
            );
            // The FactoryCode suffix jumps from 082285 to 082371 here, while RegisterCode and
            // ThreadNumber keep stepping by one. From this record to RegisterCode 40 the suffix is
            // 082355 plus RegisterCode, for example 082355 + 16 = 082371.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 16,
                    FactoryCode = "ES-TRD082371",
                    MakerCode = 65535,
                    ThreadNumber = 752,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4286732844,
                    FreeName = "Metro Colors Brown"
                }
            );
            // Index 16, with 17 + 751 = 768 for the number pair and 082355 + 17 = 082372 for the
            // FactoryCode suffix.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 17,
                    FactoryCode = "ES-TRD082372",
                    MakerCode = 65535,
                    ThreadNumber = 751,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4285368164,
                    FreeName = "Metro Colors Olive"
                }
            );
            // Create takes no parameters, so bPossession, MakerCode and DetailName cannot be
            // chosen per call. Only the settings value behind DetailName can vary from one call to
            // the next.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 18,
                    FactoryCode = "ES-TRD082373",
                    MakerCode = 65535,
                    ThreadNumber = 750,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4284774023,
                    FreeName = "Metro Colors Steel"
                }
            );
            // Index 18, with 19 + 749 = 768 and 082355 + 19 = 082374.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 19,
                    FactoryCode = "ES-TRD082374",
                    MakerCode = 65535,
                    ThreadNumber = 749,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4285948042,
                    FreeName = "Metro Colors Mauve"
                }
            );
            // Last Metro Colors record, RegisterCode 20. Its Color, 4288696877, is also given to
            // HTML Colors Sienna under RegisterCode 103, so a search of this list by that Color
            // finds two records.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 20,
                    FactoryCode = "ES-TRD082375",
                    MakerCode = 65535,
                    ThreadNumber = 748,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4288696877,
                    FreeName = "Metro Colors Sienta"
                }
            );
            // First of the 20 Flat Colors records, at index 20. The FactoryCode run that began at
            // 082371 continues straight over the change of prefix (082355 + 21 = 082376), so
            // FactoryCode does not mark where one palette ends and the next begins.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 21,
                    FactoryCode = "ES-TRD082376",
                    MakerCode = 65535,
                    ThreadNumber = 747,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4279942300,
                    FreeName = "Flat Colors Turquoise"
                }
            );
            // RegisterCode 22, where 22 + 746 = 768. The sum holds across the change from Metro
            // Colors to Flat Colors.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 22,
                    FactoryCode = "ES-TRD082377",
                    MakerCode = 65535,
                    ThreadNumber = 746,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4281257073,
                    FreeName = "Flat Colors Emerland"
                }
            );
            // Index 22. Create never compares FreeName values, so the list can hold two records
            // with equal FreeName; the pair of HTML Colors LightSalmon records further down is
            // such a case.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 23,
                    FactoryCode = "ES-TRD082378",
                    MakerCode = 65535,
                    ThreadNumber = 745,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4281637083,
                    FreeName = "Flat Colors Peterriver"
                }
            );
            // RegisterCode 24, with 082355 + 24 = 082379 and 24 + 744 = 768.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 24,
                    FactoryCode = "ES-TRD082379",
                    MakerCode = 65535,
                    ThreadNumber = 744,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4288371126,
                    FreeName = "Flat Colors Amethyst"
                }
            );
            // RegisterCode 25. The suffix moves from 082379 to 082380 (082355 + 25) with no break,
            // so the run counts straight through the change of tens digit.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 25,
                    FactoryCode = "ES-TRD082380",
                    MakerCode = 65535,
                    ThreadNumber = 743,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4281616734,
                    FreeName = "Flat Colors Wetasphalt"
                }
            );
            // Index 25, with 26 + 742 = 768. bPossession, MakerCode and DetailName do not depend
            // on a record's position. Reordering these blocks changes only the list order, not
            // what any record contains.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 26,
                    FactoryCode = "ES-TRD082381",
                    MakerCode = 65535,
                    ThreadNumber = 742,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4279672965,
                    FreeName = "Flat Colors Greensea"
                }
            );
            // Every Color literal in this list is above int.MaxValue (2147483647), which makes
            // each one a uint constant in C#. The Color property must therefore accept a uint by
            // implicit conversion; an int property would reject them at compile time.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 27,
                    FactoryCode = "ES-TRD082382",
                    MakerCode = 65535,
                    ThreadNumber = 741,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4280790624,
                    FreeName = "Flat Colors Nephritis"
                }
            );
            // Index 27. Records are built and added one at a time. If any setter in an initializer
            // threw, Create would exit with the exception and no list at all, not a partial one.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 28,
                    FactoryCode = "ES-TRD082383",
                    MakerCode = 65535,
                    ThreadNumber = 740,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4280910009,
                    FreeName = "Flat Colors Belizehole"
                }
            );
            // RegisterCode 29, with 29 + 739 = 768. The unbroken descent of ThreadNumber from 767
            // runs two records further, to RegisterCode 31.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 29,
                    FactoryCode = "ES-TRD082384",
                    MakerCode = 65535,
                    ThreadNumber = 739,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4287513773,
                    FreeName = "Flat Colors Wisteria"
                }
            );
            // Index 29, where 082355 + 30 = 082385 and 30 + 738 = 768.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 30,
                    FactoryCode = "ES-TRD082385",
                    MakerCode = 65535,
                    ThreadNumber = 738,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4281089616,
                    FreeName = "Flat Colors Midnightblue"
                }
            );
            // RegisterCode 31 with ThreadNumber 737, the last value of the unbroken descent from
            // 767. The next record does not take 736.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 31,
                    FactoryCode = "ES-TRD082386",
                    MakerCode = 65535,
                    ThreadNumber = 737,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294034447,
                    FreeName = "Flat Colors Sunflower"
                }
            );
            // RegisterCode 32 takes ThreadNumber 720 instead of continuing the descent. Its sum is
            // 32 + 720 = 752, the only one among the first 40 records that is not 768.
            // ThreadNumber 736 belongs to no record in the list.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 32,
                    FactoryCode = "ES-TRD082387",
                    MakerCode = 65535,
                    ThreadNumber = 720,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4293295650,
                    FreeName = "Flat Colors Carrot"
                }
            );
            // The descent resumes at 735 for RegisterCode 33, which gives back the sum 768 (33 +
            // 735). FactoryCode keeps to 082355 + 33 = 082388 with no break.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 33,
                    FactoryCode = "ES-TRD082388",
                    MakerCode = 65535,
                    ThreadNumber = 735,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4293348412,
                    FreeName = "Flat Colors Alizarin"
                }
            );
            // Index 33, with 34 + 734 = 768. From here to RegisterCode 40 each record again moves
            // RegisterCode up by one and ThreadNumber down by one.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 34,
                    FactoryCode = "ES-TRD082389",
                    MakerCode = 65535,
                    ThreadNumber = 734,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4293718257,
                    FreeName = "Flat Colors Clouds"
                }
            );
            // The new ThreadData goes straight into Add with no local variable. After this
            // statement the collection holds the only reference Create has to it.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 35,
                    FactoryCode = "ES-TRD082390",
                    MakerCode = 65535,
                    ThreadNumber = 733,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4287997350,
                    FreeName = "Flat Colors Concrete"
                }
            );
            // Index 35, with 36 + 732 = 768. The same color word appears as Metro Colors Orange
            // (RegisterCode 13) and HTML Colors Orange (RegisterCode 69). Each of the three has
            // its own Color value.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 36,
                    FactoryCode = "ES-TRD082391",
                    MakerCode = 65535,
                    ThreadNumber = 732,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294155282,
                    FreeName = "Flat Colors Orange"
                }
            );
            // RegisterCode 37, with 082355 + 37 = 082392 and 37 + 731 = 768.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 37,
                    FactoryCode = "ES-TRD082392",
                    MakerCode = 65535,
                    ThreadNumber = 731,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292039680,
                    FreeName = "Flat Colors Pumpkin"
                }
            );
            // Index 37, with 38 + 730 = 768 and FactoryCode suffix 082393.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 38,
                    FactoryCode = "ES-TRD082393",
                    MakerCode = 65535,
                    ThreadNumber = 730,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4290787627,
                    FreeName = "Flat Colors Pomegranate"
                }
            );
            // RegisterCode 39. HTML Colors Silver under RegisterCode 81 has a different Color and
            // ThreadNumber, so the two Silver records are separate entries.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 39,
                    FactoryCode = "ES-TRD082394",
                    MakerCode = 65535,
                    ThreadNumber = 729,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4290626503,
                    FreeName = "Flat Colors Silver"
                }
            );
            // Last Flat Colors record and last of the FactoryCode run 082371 to 082395. It is also
            // the last record whose list index, 39, equals RegisterCode minus one.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 40,
                    FactoryCode = "ES-TRD082395",
                    MakerCode = 65535,
                    ThreadNumber = 728,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4286549133,
                    FreeName = "Flat Colors Asbestos"
                }
            );
            // First HTML Colors record, at index 40 with RegisterCode 48; codes 41 to 47 belong to
            // no record. FactoryCode starts a new run at 082471. ThreadNumber jumps to 1328, and
            // the next record moves to 1343 and counts down from there.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 48,
                    FactoryCode = "ES-TRD082471",
                    MakerCode = 65535,
                    ThreadNumber = 1328,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4289593135,
                    FreeName = "HTML Colors GreenYellow"
                }
            );
            // From RegisterCode 49 to 62, ThreadNumber falls by one per record from 1343, so each
            // sum is 1392 (49 + 1343). The record before gives 48 + 1328 = 1376 and sits outside
            // that pattern. ThreadNumber 1329 belongs to no record.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 49,
                    FactoryCode = "ES-TRD082472",
                    MakerCode = 65535,
                    ThreadNumber = 1343,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4286578432,
                    FreeName = "HTML Colors Chartreuse"
                }
            );
            // Index 42. For RegisterCode 48 to 62 the FactoryCode suffix is 082423 plus
            // RegisterCode, here 082423 + 50 = 082473.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 50,
                    FactoryCode = "ES-TRD082473",
                    MakerCode = 65535,
                    ThreadNumber = 1342,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4286381056,
                    FreeName = "HTML Colors LawnGreen"
                }
            );
            // RegisterCode 51, with 51 + 1341 = 1392. Metro Colors Lime at index 0 has a different
            // Color, so the same color word under two prefixes gives two distinct records.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 51,
                    FactoryCode = "ES-TRD082474",
                    MakerCode = 65535,
                    ThreadNumber = 1341,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4278255360,
                    FreeName = "HTML Colors Lime"
                }
            );
            // Index 44, with 52 + 1340 = 1392. bPossession, MakerCode and DetailName are the same
            // as in the Metro and Flat records; only the five per-record fields change with the
            // palette.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 52,
                    FactoryCode = "ES-TRD082475",
                    MakerCode = 65535,
                    ThreadNumber = 1340,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4281519410,
                    FreeName = "HTML Colors LimeGreen"
                }
            );
            // RegisterCode 53, with 082423 + 53 = 082476 for the suffix and 1392 − 53 = 1339 for
            // ThreadNumber.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 53,
                    FactoryCode = "ES-TRD082476",
                    MakerCode = 65535,
                    ThreadNumber = 1339,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4288215960,
                    FreeName = "HTML Colors PaleGreen"
                }
            );
            // The result is an ObservableCollection, so a caller that later adds or removes
            // entries raises CollectionChanged. Changes to a record's own properties are reported
            // only if ThreadData raises its own notifications.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 54,
                    FactoryCode = "ES-TRD082477",
                    MakerCode = 65535,
                    ThreadNumber = 1338,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4287688336,
                    FreeName = "HTML Colors LightGreen"
                }
            );
            // RegisterCode 55, with 55 + 1337 = 1392. FreeName is stored exactly as written;
            // Create does not normalize or validate any name.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 55,
                    FactoryCode = "ES-TRD082478",
                    MakerCode = 65535,
                    ThreadNumber = 1337,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4278254234,
                    FreeName = "HTML Colors MediunSpringGreen"
                }
            );
            // Index 48, with 082423 + 56 = 082479 and 56 + 1336 = 1392.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 56,
                    FactoryCode = "ES-TRD082479",
                    MakerCode = 65535,
                    ThreadNumber = 1336,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4278255487,
                    FreeName = "HTML Colors SpringGreen"
                }
            );
            // RegisterCode 57 sits at index 49. Index and RegisterCode now differ by eight because
            // codes 41 to 47 are unused.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 57,
                    FactoryCode = "ES-TRD082480",
                    MakerCode = 65535,
                    ThreadNumber = 1335,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4282168177,
                    FreeName = "HTML Colors MediunSeaGreen"
                }
            );
            // Index 50, with 58 + 1334 = 1392 and 082423 + 58 = 082481.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 58,
                    FactoryCode = "ES-TRD082481",
                    MakerCode = 65535,
                    ThreadNumber = 1334,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4281240407,
                    FreeName = "HTML Colors SeaGreen"
                }
            );
            // RegisterCode 59. Inside an object initializer the properties are assigned one after
            // another in the order written, so a ThreadData setter that read another property
            // would see only those set above it.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 59,
                    FactoryCode = "ES-TRD082482",
                    MakerCode = 65535,
                    ThreadNumber = 1333,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4280453922,
                    FreeName = "HTML Colors ForestGreen"
                }
            );
            // Index 52. Metro Colors Green (RegisterCode 2) shares the word Green with this record
            // but differs in Color, ThreadNumber and FactoryCode.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 60,
                    FactoryCode = "ES-TRD082483",
                    MakerCode = 65535,
                    ThreadNumber = 1332,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4278222848,
                    FreeName = "HTML Colors Green"
                }
            );
            // RegisterCode 61, with 61 + 1331 = 1392 and 082423 + 61 = 082484. Each of the run's
            // sequences advances one step.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 61,
                    FactoryCode = "ES-TRD082484",
                    MakerCode = 65535,
                    ThreadNumber = 1331,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4278215680,
                    FreeName = "HTML Colors DarkGreen"
                }
            );
            // Last record of this run, at index 54: 62 + 1330 = 1392 and 082423 + 62 = 082485.
            // RegisterCode 63 belongs to no record, so the next one starts at 64.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 62,
                    FactoryCode = "ES-TRD082485",
                    MakerCode = 65535,
                    ThreadNumber = 1330,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4288335154,
                    FreeName = "HTML Colors YellowGreen"
                }
            );
            // RegisterCode 64 at index 55 opens a run up to 79 whose FactoryCode suffix is 082507
            // plus RegisterCode (082507 + 64 = 082571). Its ThreadNumber, 1344, stands apart from
            // the descent that follows. Its FreeName and Color match the record with RegisterCode
            // 110.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 64,
                    FactoryCode = "ES-TRD082571",
                    MakerCode = 65535,
                    ThreadNumber = 1344,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294942842,
                    FreeName = "HTML Colors LightSalmon"
                }
            );
            // ThreadNumber restarts at 1359 and falls by one per record through RegisterCode 79,
            // so each sum is 1424 (65 + 1359). The record before gives 64 + 1344 = 1408.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 65,
                    FactoryCode = "ES-TRD082572",
                    MakerCode = 65535,
                    ThreadNumber = 1359,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294934352,
                    FreeName = "HTML Colors Coral"
                }
            );
            // Index 57, with 082507 + 66 = 082573 and 66 + 1358 = 1424.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 66,
                    FactoryCode = "ES-TRD082573",
                    MakerCode = 65535,
                    ThreadNumber = 1358,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294927175,
                    FreeName = "HTML Colors Tomato"
                }
            );
            // RegisterCode 67 at index 58. The index now trails RegisterCode by nine: eight codes
            // are skipped before 48 and one more at 63.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 67,
                    FactoryCode = "ES-TRD082574",
                    MakerCode = 65535,
                    ThreadNumber = 1357,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294919424,
                    FreeName = "HTML Colors OrangeRed"
                }
            );
            // RegisterCode 68, with 68 + 1356 = 1424, the same sum as every record from 65 to 79.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 68,
                    FactoryCode = "ES-TRD082575",
                    MakerCode = 65535,
                    ThreadNumber = 1356,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294937600,
                    FreeName = "HTML Colors DarkOrange"
                }
            );
            // Index 60, HTML Colors Orange, with its own Color value. FreeName prefixes keep it
            // apart from the Metro and Flat Orange records, so matching only on the last word of
            // FreeName would find three records.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 69,
                    FactoryCode = "ES-TRD082576",
                    MakerCode = 65535,
                    ThreadNumber = 1355,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294944000,
                    FreeName = "HTML Colors Orange"
                }
            );
            // RegisterCode 70, with 70 + 1354 = 1424 and 082507 + 70 = 082577.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 70,
                    FactoryCode = "ES-TRD082577",
                    MakerCode = 65535,
                    ThreadNumber = 1354,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294956800,
                    FreeName = "HTML Colors Gold"
                }
            );
            // Index 62. Metro Colors Yellow (RegisterCode 15) is a separate record with a
            // different Color and ThreadNumber 753.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 71,
                    FactoryCode = "ES-TRD082578",
                    MakerCode = 65535,
                    ThreadNumber = 1353,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294967040,
                    FreeName = "HTML Colors Yellow"
                }
            );
            // RegisterCode 72, with 72 + 1352 = 1424. The record is added whatever the settings
            // hold; no condition in Create can leave it out.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 72,
                    FactoryCode = "ES-TRD082579",
                    MakerCode = 65535,
                    ThreadNumber = 1352,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294967264,
                    FreeName = "HTML Colors LightYellow"
                }
            );
            // Index 64, with 082507 + 73 = 082580 and 73 + 1351 = 1424.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 73,
                    FactoryCode = "ES-TRD082580",
                    MakerCode = 65535,
                    ThreadNumber = 1351,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294965965,
                    FreeName = "HTML Colors LightChiffon"
                }
            );
            // RegisterCode 74, with 74 + 1350 = 1424 and 082507 + 74 = 082581.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 74,
                    FactoryCode = "ES-TRD082581",
                    MakerCode = 65535,
                    ThreadNumber = 1350,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294638290,
                    FreeName = "HTML Colors LightGoldenrodYellow"
                }
            );
            // Index 66, with 082507 + 75 = 082582 and 75 + 1349 = 1424.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 75,
                    FactoryCode = "ES-TRD082582",
                    MakerCode = 65535,
                    ThreadNumber = 1349,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294963157,
                    FreeName = "HTML Colors PapayaWhip"
                }
            );
            // RegisterCode 76, with 76 + 1348 = 1424.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 76,
                    FactoryCode = "ES-TRD082583",
                    MakerCode = 65535,
                    ThreadNumber = 1348,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294960309,
                    FreeName = "HTML Colors Moccasin"
                }
            );
            // Index 68, with 77 + 1347 = 1424 and 082507 + 77 = 082584.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 77,
                    FactoryCode = "ES-TRD082584",
                    MakerCode = 65535,
                    ThreadNumber = 1347,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294957753,
                    FreeName = "HTML Colors PeachPuff"
                }
            );
            // RegisterCode 78, with 78 + 1346 = 1424. One record remains in this run.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 78,
                    FactoryCode = "ES-TRD082585",
                    MakerCode = 65535,
                    ThreadNumber = 1346,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4293847210,
                    FreeName = "HTML Colors PaleGoldenrod"
                }
            );
            // Last record of the run, at index 70, with 79 + 1345 = 1424 and 082507 + 79 = 082586.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 79,
                    FactoryCode = "ES-TRD082586",
                    MakerCode = 65535,
                    ThreadNumber = 1345,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4293977740,
                    FreeName = "HTML Colors Khaki"
                }
            );
            // Index 71 holds RegisterCode 95, added ahead of 80 to 94, so list order and
            // RegisterCode order part ways here. FactoryCode starts a new run at 082601. The sum
            // 95 + 1537 = 1632 matches the records with RegisterCode 81 to 94.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 95,
                    FactoryCode = "ES-TRD082601",
                    MakerCode = 65535,
                    ThreadNumber = 1537,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292664540,
                    FreeName = "HTML Colors Gainsbolo"
                }
            );
            // RegisterCode 80 at index 72 gives 80 + 1536 = 1616, the one record of this group
            // outside the sum 1632. Its FactoryCode suffix, 082602, is one above the previous
            // record's.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 80,
                    FactoryCode = "ES-TRD082602",
                    MakerCode = 65535,
                    ThreadNumber = 1536,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292072403,
                    FreeName = "HTML Colors LightGray"
                }
            );
            // From RegisterCode 81, ThreadNumber falls by one per record from 1551 to 1538 at
            // RegisterCode 94, so each sum is 1632 (81 + 1551).
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 81,
                    FactoryCode = "ES-TRD082603",
                    MakerCode = 65535,
                    ThreadNumber = 1551,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4290822336,
                    FreeName = "HTML Colors Silver"
                }
            );
            // Index 74, with 82 + 1550 = 1632 and FactoryCode suffix 082604.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 82,
                    FactoryCode = "ES-TRD082604",
                    MakerCode = 65535,
                    ThreadNumber = 1550,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4289309097,
                    FreeName = "HTML Colors DarkGray"
                }
            );
            // RegisterCode 83 at index 75. The index now trails RegisterCode by eight rather than
            // nine, because RegisterCode 95 took an earlier slot.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 83,
                    FactoryCode = "ES-TRD082605",
                    MakerCode = 65535,
                    ThreadNumber = 1549,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4286611584,
                    FreeName = "HTML Colors Gray"
                }
            );
            // RegisterCode 84, with 84 + 1548 = 1632 and FactoryCode suffix 082606.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 84,
                    FactoryCode = "ES-TRD082606",
                    MakerCode = 65535,
                    ThreadNumber = 1548,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4285098345,
                    FreeName = "HTML Colors DimGray"
                }
            );
            // Index 77, with 85 + 1547 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 85,
                    FactoryCode = "ES-TRD082607",
                    MakerCode = 65535,
                    ThreadNumber = 1547,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4286023833,
                    FreeName = "HTML Colors LightSlateGray"
                }
            );
            // RegisterCode 86, with 86 + 1546 = 1632 and FactoryCode suffix 082608.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 86,
                    FactoryCode = "ES-TRD082608",
                    MakerCode = 65535,
                    ThreadNumber = 1546,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4285563024,
                    FreeName = "HTML Colors SlateGray"
                }
            );
            // Index 79, whose suffix 082609 ends the run that began at 082601. The next record's
            // FactoryCode jumps to 082680.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 87,
                    FactoryCode = "ES-TRD082609",
                    MakerCode = 65535,
                    ThreadNumber = 1545,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4281290575,
                    FreeName = "HTML Colors DarkSlateGray"
                }
            );
            // RegisterCode 88 keeps the ThreadNumber descent (88 + 1544 = 1632), but its
            // FactoryCode jumps. From here to RegisterCode 94 the suffix is 082592 plus
            // RegisterCode, so 082592 + 88 = 082680.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 88,
                    FactoryCode = "ES-TRD082680",
                    MakerCode = 65535,
                    ThreadNumber = 1544,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4278190080,
                    FreeName = "HTML Colors Black"
                }
            );
            // Index 81, with 082592 + 89 = 082681 and 89 + 1543 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 89,
                    FactoryCode = "ES-TRD082681",
                    MakerCode = 65535,
                    ThreadNumber = 1543,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294965468,
                    FreeName = "HTML Colors Cornsilk"
                }
            );
            // RegisterCode 90, with 90 + 1542 = 1632 and 082592 + 90 = 082682.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 90,
                    FactoryCode = "ES-TRD082682",
                    MakerCode = 65535,
                    ThreadNumber = 1542,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294962125,
                    FreeName = "HTML Colors BlanchedAlmond"
                }
            );
            // Index 83, with 082592 + 91 = 082683 and 91 + 1541 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 91,
                    FactoryCode = "ES-TRD082683",
                    MakerCode = 65535,
                    ThreadNumber = 1541,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294960324,
                    FreeName = "HTML Colors Bisque"
                }
            );
            // RegisterCode 92, with 92 + 1540 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 92,
                    FactoryCode = "ES-TRD082684",
                    MakerCode = 65535,
                    ThreadNumber = 1540,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294958765,
                    FreeName = "HTML Colors NavajoWhite"
                }
            );
            // Index 85, with 93 + 1539 = 1632 and 082592 + 93 = 082685.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 93,
                    FactoryCode = "ES-TRD082685",
                    MakerCode = 65535,
                    ThreadNumber = 1539,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294303411,
                    FreeName = "HTML Colors Wheat"
                }
            );
            // Last of this group: 94 + 1538 = 1632 and 082592 + 94 = 082686. RegisterCode 95 was
            // added at index 71, so every code from 80 to 95 is present.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 94,
                    FactoryCode = "ES-TRD082686",
                    MakerCode = 65535,
                    ThreadNumber = 1538,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292786311,
                    FreeName = "HTML Colors BurlyWood"
                }
            );
            // Index 87 holds RegisterCode 111, added before 96 to 110, just as 95 came before 80.
            // FactoryCode moves into the 0800xx range. The sum 111 + 1201 = 1312 matches the
            // records with RegisterCode 97 to 110.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 111,
                    FactoryCode = "ES-TRD080071",
                    MakerCode = 65535,
                    ThreadNumber = 1201,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4291998860,
                    FreeName = "HTML Colors Tan"
                }
            );
            // RegisterCode 96 at index 88 gives 96 + 1200 = 1296, outside the sum 1312 of its
            // neighbours. From here to RegisterCode 110 the FactoryCode suffix is 079976 plus
            // RegisterCode (079976 + 96 = 080072).
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 96,
                    FactoryCode = "ES-TRD080072",
                    MakerCode = 65535,
                    ThreadNumber = 1200,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4290547599,
                    FreeName = "HTML Colors RosyBrown"
                }
            );
            // ThreadNumber jumps to 1215 and then falls by one per record to 1202 at RegisterCode
            // 110, keeping each sum at 1312 (97 + 1215). ThreadNumber 1216 belongs to no record.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 97,
                    FactoryCode = "ES-TRD080073",
                    MakerCode = 65535,
                    ThreadNumber = 1215,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294222944,
                    FreeName = "HTML Colors SandyBrown"
                }
            );
            // Index 90, with 98 + 1214 = 1312 and 079976 + 98 = 080074.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 98,
                    FactoryCode = "ES-TRD080074",
                    MakerCode = 65535,
                    ThreadNumber = 1214,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292519200,
                    FreeName = "HTML Colors Goldenrod"
                }
            );
            // RegisterCode 99, with 99 + 1213 = 1312 and 079976 + 99 = 080075.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 99,
                    FactoryCode = "ES-TRD080075",
                    MakerCode = 65535,
                    ThreadNumber = 1213,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4290283019,
                    FreeName = "HTML Colors DarkGoldenrod"
                }
            );
            // Index 92, with 079976 + 100 = 080076 and 100 + 1212 = 1312.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 100,
                    FactoryCode = "ES-TRD080076",
                    MakerCode = 65535,
                    ThreadNumber = 1212,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4291659071,
                    FreeName = "HTML Colors Peru"
                }
            );
            // RegisterCode 101, with 101 + 1211 = 1312.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 101,
                    FactoryCode = "ES-TRD080077",
                    MakerCode = 65535,
                    ThreadNumber = 1211,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4291979550,
                    FreeName = "HTML Colors Chocolate"
                }
            );
            // Index 94, with 079976 + 102 = 080078 and 102 + 1210 = 1312.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 102,
                    FactoryCode = "ES-TRD080078",
                    MakerCode = 65535,
                    ThreadNumber = 1210,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4287317267,
                    FreeName = "HTML Colors SaddleBrown"
                }
            );
            // RegisterCode 103, with 103 + 1209 = 1312. Its Color equals that of Metro Colors
            // Sienta (RegisterCode 20).
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 103,
                    FactoryCode = "ES-TRD080079",
                    MakerCode = 65535,
                    ThreadNumber = 1209,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4288696877,
                    FreeName = "HTML Colors Sienna"
                }
            );
            // Index 96. Metro Colors Brown (RegisterCode 16) has a different Color and
            // ThreadNumber, so the two Brown records stay distinct.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 104,
                    FactoryCode = "ES-TRD080080",
                    MakerCode = 65535,
                    ThreadNumber = 1208,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4289014314,
                    FreeName = "HTML Colors Brown"
                }
            );
            // RegisterCode 105, with 105 + 1207 = 1312 and 079976 + 105 = 080081.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 105,
                    FactoryCode = "ES-TRD080081",
                    MakerCode = 65535,
                    ThreadNumber = 1207,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4286578688,
                    FreeName = "HTML Colors Maroon"
                }
            );
            // Index 98. The same Color value is given to HTML Colors DarkRed (RegisterCode 114),
            // so these two records cannot be told apart by Color.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 106,
                    FactoryCode = "ES-TRD080082",
                    MakerCode = 65535,
                    ThreadNumber = 1206,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4287299584,
                    FreeName = "HTML Colors IndianRed"
                }
            );
            // RegisterCode 107, with 107 + 1205 = 1312. HTML Colors FireBrick (RegisterCode 113)
            // has the same Color value as this record.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 107,
                    FactoryCode = "ES-TRD080083",
                    MakerCode = 65535,
                    ThreadNumber = 1205,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4289864226,
                    FreeName = "HTML Colors LightCoral"
                }
            );
            // Index 100, with 108 + 1204 = 1312. The same Color value appears on HTML Colors Red
            // (RegisterCode 112).
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 108,
                    FactoryCode = "ES-TRD080084",
                    MakerCode = 65535,
                    ThreadNumber = 1204,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294901760,
                    FreeName = "HTML Colors Salmon"
                }
            );
            // RegisterCode 109, with 109 + 1203 = 1312. Its Color value is repeated on HTML Colors
            // Crimson (RegisterCode 127).
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 109,
                    FactoryCode = "ES-TRD080085",
                    MakerCode = 65535,
                    ThreadNumber = 1203,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292613180,
                    FreeName = "HTML Colors DarkSalmon"
                }
            );
            // Second record named HTML Colors LightSalmon, with the same Color as RegisterCode 64.
            // Only RegisterCode, ThreadNumber and FactoryCode tell the pair apart, so FreeName
            // cannot serve as a key for this list.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 110,
                    FactoryCode = "ES-TRD080086",
                    MakerCode = 65535,
                    ThreadNumber = 1202,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294942842,
                    FreeName = "HTML Colors LightSalmon"
                }
            );
            // Index 103 holds RegisterCode 127, added before 112 to 120; codes 121 to 126 belong
            // to no record. From here ThreadNumber rises with RegisterCode, giving 1106 as their
            // difference for 112 to 120. This record gives 1217 − 127 = 1090, and its FactoryCode
            // starts the 080001 run.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 127,
                    FactoryCode = "ES-TRD080001",
                    MakerCode = 65535,
                    ThreadNumber = 1217,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292613180,
                    FreeName = "HTML Colors Crimson"
                }
            );
            // RegisterCode 112 at index 104. The index still trails RegisterCode by eight, since
            // 127 took an earlier slot; 1218 − 112 = 1106.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 112,
                    FactoryCode = "ES-TRD080002",
                    MakerCode = 65535,
                    ThreadNumber = 1218,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294901760,
                    FreeName = "HTML Colors Red"
                }
            );
            // Index 105, with 1219 − 113 = 1106 and FactoryCode suffix 080003, one above the
            // previous record's.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 113,
                    FactoryCode = "ES-TRD080003",
                    MakerCode = 65535,
                    ThreadNumber = 1219,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4289864226,
                    FreeName = "HTML Colors FireBrick"
                }
            );
            // RegisterCode 114, with 1220 − 114 = 1106 and FactoryCode suffix 080004.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 114,
                    FactoryCode = "ES-TRD080004",
                    MakerCode = 65535,
                    ThreadNumber = 1220,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4287299584,
                    FreeName = "HTML Colors DarkRed"
                }
            );
            // Index 107, with 1221 − 115 = 1106. Metro Colors Pink (RegisterCode 9) is a separate
            // record with its own Color.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 115,
                    FactoryCode = "ES-TRD080005",
                    MakerCode = 65535,
                    ThreadNumber = 1221,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294951115,
                    FreeName = "HTML Colors Pink"
                }
            );
            // RegisterCode 116, with 1222 − 116 = 1106 and FactoryCode suffix 080006.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 116,
                    FactoryCode = "ES-TRD080006",
                    MakerCode = 65535,
                    ThreadNumber = 1222,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294948545,
                    FreeName = "HTML Colors LightPink"
                }
            );
            // Index 109, with 1223 − 117 = 1106.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 117,
                    FactoryCode = "ES-TRD080007",
                    MakerCode = 65535,
                    ThreadNumber = 1223,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294928820,
                    FreeName = "HTML Colors HotPink"
                }
            );
            // RegisterCode 118, with 1224 − 118 = 1106 and FactoryCode suffix 080008.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 118,
                    FactoryCode = "ES-TRD080008",
                    MakerCode = 65535,
                    ThreadNumber = 1224,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294907027,
                    FreeName = "HTML Colors DeepPink"
                }
            );
            // Index 111, whose suffix 080009 is the last of the run 080001 to 080009; 1225 − 119 =
            // 1106.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 119,
                    FactoryCode = "ES-TRD080009",
                    MakerCode = 65535,
                    ThreadNumber = 1225,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4291237253,
                    FreeName = "HTML Colors MediumVioletRed"
                }
            );
            // RegisterCode 120 ends the rising run (1226 − 120 = 1106). Its FactoryCode suffix,
            // 080000, sits below the previous nine instead of following 080009, so FactoryCode
            // order does not follow list order here.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 120,
                    FactoryCode = "ES-TRD080000",
                    MakerCode = 65535,
                    ThreadNumber = 1226,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292571283,
                    FreeName = "HTML Colors PaleVioletRed"
                }
            );
            // Index 113, RegisterCode 128. From here to the end, list order and RegisterCode order
            // agree again. The sum 128 + 1488 = 1616 falls outside the 1632 of the records that
            // follow. The FactoryCode suffix is 079913 plus RegisterCode, so 079913 + 128 =
            // 080041.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 128,
                    FactoryCode = "ES-TRD080041",
                    MakerCode = 65535,
                    ThreadNumber = 1488,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4293322490,
                    FreeName = "HTML Colors Lavender"
                }
            );
            // ThreadNumber jumps to 1503 and falls by one per record to 1489 at RegisterCode 143,
            // so each sum is 1632 (129 + 1503).
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 129,
                    FactoryCode = "ES-TRD080042",
                    MakerCode = 65535,
                    ThreadNumber = 1503,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292394968,
                    FreeName = "HTML Colors Thistle"
                }
            );
            // Index 115, with 130 + 1502 = 1632 and 079913 + 130 = 080043.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 130,
                    FactoryCode = "ES-TRD080043",
                    MakerCode = 65535,
                    ThreadNumber = 1502,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292714717,
                    FreeName = "HTML Colors Plum"
                }
            );
            // RegisterCode 131, with 131 + 1501 = 1632. Metro Colors Violet (RegisterCode 8) has
            // another Color and ThreadNumber.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 131,
                    FactoryCode = "ES-TRD080044",
                    MakerCode = 65535,
                    ThreadNumber = 1501,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4293821166,
                    FreeName = "HTML Colors Violet"
                }
            );
            // Index 117, with 132 + 1500 = 1632 and 079913 + 132 = 080045.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 132,
                    FactoryCode = "ES-TRD080045",
                    MakerCode = 65535,
                    ThreadNumber = 1500,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4292505814,
                    FreeName = "HTML Colors Orchid"
                }
            );
            // RegisterCode 133. The next record, HTML Colors Magenta, uses the same Color value,
            // so the two differ only in RegisterCode, FactoryCode, ThreadNumber and FreeName.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 133,
                    FactoryCode = "ES-TRD080046",
                    MakerCode = 65535,
                    ThreadNumber = 1499,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294902015,
                    FreeName = "HTML Colors Fuchsia"
                }
            );
            // Index 119, with 134 + 1498 = 1632. Metro Colors Magenta (RegisterCode 10) is a
            // separate record whose Color differs from this one.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 134,
                    FactoryCode = "ES-TRD080047",
                    MakerCode = 65535,
                    ThreadNumber = 1498,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4294902015,
                    FreeName = "HTML Colors Magenta"
                }
            );
            // RegisterCode 135, with 135 + 1497 = 1632 and 079913 + 135 = 080048.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 135,
                    FactoryCode = "ES-TRD080048",
                    MakerCode = 65535,
                    ThreadNumber = 1497,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4290401747,
                    FreeName = "HTML Colors MediunOrchid"
                }
            );
            // Index 121, with 136 + 1496 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 136,
                    FactoryCode = "ES-TRD080049",
                    MakerCode = 65535,
                    ThreadNumber = 1496,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4287852763,
                    FreeName = "HTML Colors MediunPurple"
                }
            );
            // RegisterCode 137, with 079913 + 137 = 080050 and 137 + 1495 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 137,
                    FactoryCode = "ES-TRD080050",
                    MakerCode = 65535,
                    ThreadNumber = 1495,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4284887961,
                    FreeName = "HTML Colors RebeccaPurple"
                }
            );
            // Index 123, with 138 + 1494 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 138,
                    FactoryCode = "ES-TRD080051",
                    MakerCode = 65535,
                    ThreadNumber = 1494,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4287245282,
                    FreeName = "HTML Colors BlueViolet"
                }
            );
            // RegisterCode 139, with 079913 + 139 = 080052 and 139 + 1493 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 139,
                    FactoryCode = "ES-TRD080052",
                    MakerCode = 65535,
                    ThreadNumber = 1493,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4287889619,
                    FreeName = "HTML Colors DarkViolet"
                }
            );
            // Index 125, with 140 + 1492 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 140,
                    FactoryCode = "ES-TRD080053",
                    MakerCode = 65535,
                    ThreadNumber = 1492,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4288230092,
                    FreeName = "HTML Colors DarkOrchid"
                }
            );
            // RegisterCode 141, with 079913 + 141 = 080054 and 141 + 1491 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 141,
                    FactoryCode = "ES-TRD080054",
                    MakerCode = 65535,
                    ThreadNumber = 1491,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4287299723,
                    FreeName = "HTML Colors DarkMagenta"
                }
            );
            // Index 127, with 142 + 1490 = 1632.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 142,
                    FactoryCode = "ES-TRD080055",
                    MakerCode = 65535,
                    ThreadNumber = 1490,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4286578816,
                    FreeName = "HTML Colors Purple"
                }
            );
            // Last record, at index 128, so the returned list holds 129 entries, and 143 is the
            // highest RegisterCode used. Metro Colors Indigo (RegisterCode 7) is a separate record
            // with its own Color and ThreadNumber.
            builtInThreadDatas.Add
            (
                new ThreadData()
                {
                    bPossession = true,
                    RegisterCode = 143,
                    FactoryCode = "ES-TRD080056",
                    MakerCode = 65535,
                    ThreadNumber = 1489,
                    DetailName = Properties.Settings.Default.SettingThreadDataLabel_Original,
                    Color = 4283105410,
                    FreeName = "HTML Colors Indigo"
                }
            );

            // Hands the filled collection to the caller. Create keeps no field or cache, so the
            // next call builds all 129 records again from the start.
            return builtInThreadDatas;
        }
    }
}
