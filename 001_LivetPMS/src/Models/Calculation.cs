/*
 * Estimates run times from stitch records and speed tables, then converts them into planned
 * minutes on a work instruction. It also holds small helpers for rounding, culture-aware string
 * matching, date rounding, week ranges and greatest common divisors, plus WPF binding data
 * classes. The two OutputExpectedTime overloads turn speed tables into per-stitch millisecond
 * lookups and sum them over the stitches. The ExpectedTimeMinOut variants and
 * ExpectedTimeMinOutMachine call the six-result overload, convert milliseconds to whole minutes
 * and write the results into WorkInstruction fields. ExpectedTimeMinOutRun reads DesignWorkingTime
 * and DesignStitchRepCount back from the instruction, so one of those methods must fill them
 * first. A table failure is signalled by 4294967295 (UInt32.MaxValue) in the outputs and a false
 * return.
 */
using System;
using System.Collections.ObjectModel;
using LivetPMS.Properties;
using System.Windows;
using System.Windows.Media;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace LivetPMS.Models
{
    /// <summary>
    /// 各種共通演算を定義します。
    /// </summary>
    public static class Calculation
    {
        //速度規定
        /// <summary>
        /// 速度テーブルから針間ミリ秒数を求め、出力予想時間を算出します。
        /// </summary>
        /// <param name="src"></param>
        /// <param name="TotalTimeNomal">標準台での出力時間</param>
        /// <param name="TotalTimeCap">キャップ台での出力時間</param>
        /// <param name="speedT">標準台定速度配列</param>
        /// <param name="speedC">キャップ台定速度配列</param>
        /// <returns></returns>
        /// <remarks>出力単位は， ms</remarks>
        public static bool OutputExpectedTime(Stitch src, ref long TotalTimeNomal, ref long TotalTimeCap, sbyte[] speedT = null, sbyte[] speedC = null)
        {
            // Totals the estimated time of one design on the normal and cap tables. A 128-entry
            // lookup of milliseconds per stitch is built from each speed table. Each stitch then
            // adds the entry for its larger axis movement, plus fixed pauses for function codes 64
            // and 16. All sums are Int64 milliseconds.
            Int64 TotalTimeNomalSummary = 0;
            Int64 TotalTimeCapSummary = 0;
            Int64[] Time_T = new Int64[130];
            Int64[] Time_C = new Int64[130];
            Int16 MS_per_mm_Tmp;
            Int16 MS_per_mm_TmpCap;
            sbyte Index;
            sbyte[] SPDT = new sbyte[128];
            sbyte[] SPDC = new sbyte[128];
            sbyte Xdata_abs;
            sbyte Ydata_abs;
            sbyte Accele = 0;
            bool BreakonOn = false;


            // The caller's tables are used only when both are given; if either is null, both fall
            // back to the constant average tables. A caller table longer than 128 entries makes
            // CopyTo throw, and a shorter one leaves zeros that fail the check below.
            if (speedT == null || speedC == null)
            {
                CONSTANTS.TBL_SPDAVERAGE_T.CopyTo(SPDT, 0);
                CONSTANTS.TBL_SPDAVERAGE_C.CopyTo(SPDC, 0);
            }
            else
            {
                speedT.CopyTo(SPDT, 0);
                speedC.CopyTo(SPDC, 0);
            }

            // Fills entries 0 to 127; the arrays have 130 slots, but the stitch loop only reads
            // indexes up to 127.
            for (int spdIndex = 0; spdIndex < 128; spdIndex++)
            {
                MS_per_mm_Tmp = SPDT[spdIndex];
                MS_per_mm_TmpCap = SPDC[spdIndex];
                // A zero entry makes the table unusable, so both outputs get 4294967295 and the
                // method returns false before any stitch is read. The check runs on the raw entry,
                // before the 95 percent reduction.
                if (MS_per_mm_Tmp == 0 || MS_per_mm_TmpCap == 0)
                {
                    //速度テーブルの設定エラー
                    TotalTimeNomal = 4294967295;
                    TotalTimeCap = 4294967295;
                    return false;
                }
                // Each entry is reduced to 95 percent with integer division, then 60000 is divided
                // by it. Example: entry 100 becomes 9500, then 950, and 60000 / 950 gives 63 ms.
                // Entry 1 becomes 9, so no positive entry can reach a zero divisor.
                MS_per_mm_Tmp *= 95;
                MS_per_mm_Tmp = (Int16)(MS_per_mm_Tmp / 10);

                Time_T[spdIndex] = (Int64)(60000 / MS_per_mm_Tmp);//rpmをms
                MS_per_mm_TmpCap *= 95;
                MS_per_mm_TmpCap = (Int16)(MS_per_mm_TmpCap / 10);
                Time_C[spdIndex] = (Int64)(60000 / MS_per_mm_TmpCap);//rpmをms
            }

            TotalTimeNomalSummary = 0;
            TotalTimeCapSummary = 0;
            //統計をかける

            for (int i = 0; i < src.StitchCount; i++)
            {
                // A Func 64 record adds a fixed 4000 ms, sets BreakonOn and adds no movement time.
                // The extra 3000 ms applies only when fewer than three consecutive Func 16 records
                // came just before it, because a run of three has already paid that 3000 ms.
                // Example: 16, 16, 64 adds 7000 ms at the 64; 16, 16, 16, 64 adds 3000 at the
                // third 16 and 4000 at the 64.
                if (src.StitchDataList[i].Func == 64)
                {
                    BreakonOn = true;
                    TotalTimeNomalSummary += 4000;//4s
                    TotalTimeCapSummary += 4000;//4s
                    if (Accele < 3)
                    { TotalTimeNomalSummary += 3000; TotalTimeCapSummary += 3000;}//3s
                    // continue leaves Accele and BreakonOn as they are. A run of 16 records that
                    // reaches three after a 64 therefore adds no further 3000 ms, because
                    // BreakonOn is still set.
                    continue;
                }
                if (src.StitchDataList[i].Func == 15)
                {
                    break;
                }
                else if (src.StitchDataList[i].Func == 16)
                {
                    // Accele counts consecutive Func 16 records. The 3000 ms is added once,
                    // exactly when the count reaches 3 and no 64 has been seen since the run
                    // began. Counts above 3 add nothing more.
                    Accele++;
                    if (Accele == 3 && BreakonOn == false)
                    {
                        TotalTimeNomalSummary += 3000;//3s
                        TotalTimeCapSummary += 3000;//3s
                    }
                }
                else
                {
                    // Any other function code ends the run: the counter and the 64 flag both
                    // reset, so the next Func 16 starts counting from 1.
                    Accele = 0;
                    BreakonOn = false;
                }

                // The lookup index is the larger absolute X or Y offset of the stitch, so a stitch
                // moving 5 in X and -12 in Y uses entry 12. Func 16 records also fall through to
                // here and add their movement time.
                Index = 0;
                Xdata_abs = Math.Abs(src.StitchDataList[i].Xdata);
                Ydata_abs = Math.Abs(src.StitchDataList[i].Ydata);

                if (Index < Xdata_abs)
                    Index = Xdata_abs;
                if (Index < Ydata_abs)
                    Index = Ydata_abs;
                if (127 < Index) //2016/06/21:速度テーブルのオーバーフローを Index=127に制限する
                    Index = 127;


                // Both lookups use the same index and both totals get the same fixed pauses, so
                // the normal and cap totals differ only by table contents.
                TotalTimeNomalSummary += Time_T[Index];
                TotalTimeCapSummary += Time_C[Index];
            }

            // The ref outputs are written only here and on table failure.
            TotalTimeNomal = TotalTimeNomalSummary;
            TotalTimeCap = TotalTimeCapSummary;
            return true;
        }

        /// <summary>
        /// 速度テーブルを用いて針間ミリ秒数を求め、出力予想時間を算出します。
        /// </summary>
        /// <param name="src"></param>
        /// <param name="TotalTimeNomal">標準台での出力時間</param>
        /// <param name="TotalTimeCap">標準台標準速度での出力時間</param>
        /// <param name="TotalTimeSlowNomal">スロー台での出力時間</param>
        /// <param name="TotalTimeSlowCap">スロー台標準速度での出力時間</param>
        /// <param name="TotalTimeQuickNomal">クイック台での出力時間</param>
        /// <param name="TotalTimeQuickCap">クイック台標準速度での出力時間</param>
        /// <param name="speedT">標準台定速度配列</param>
        /// <param name="speedC">標準台キャップ速度配列</param>
        /// <param name="SlowMachine">スロー台速度テーブル</param>
        /// <param name="QuickMachine">クイック台速度テーブル</param>
        /// <returns></returns>
        /// <remarks>出力単位は， ms</remarks>
        public static bool OutputExpectedTime(Stitch src, ref long TotalTimeNomal, ref long TotalTimeCap, ref long TotalTimeSlowNomal, ref long TotalTimeSlowCap, ref long TotalTimeQuickNomal, ref long TotalTimeQuickCap, sbyte[] speedT = null, sbyte[] speedC = null, EmbMachine SlowMachine = null, EmbMachine QuickMachine = null)
        {
            // Extends the previous calculation to six totals. Normal and cap come from speedT and
            // speedC, or from the average constants. The other four are normal and cap totals for
            // a slow and a quick speed set. All six lookups are built and checked before any
            // stitch is read, so one bad table fails every result.
            Int64 TotalTimeNomalSummary = 0;
            Int64 TotalTimeCapSummary = 0;
            Int64 TotalTimeSlowNomalSummary = 0;
            Int64 TotalTimeSlowCapSummary = 0;
            Int64 TotalTimeQuickNomalSummary = 0;
            Int64 TotalTimeQuickCapSummary = 0;
            Int64[] Time_T = new Int64[130];
            Int64[] Time_C = new Int64[130];
            Int64[] TimeSlow_T = new Int64[130];
            Int64[] TimeSlow_C = new Int64[130];
            Int64[] TimeQuick_T = new Int64[130];
            Int64[] TimeQuick_C = new Int64[130];
            Int16 MS_per_mm_Tmp;
            Int16 MS_per_mm_TmpCap;
            sbyte Index;
            //個々の機種速度テーブル
            sbyte[] SPDT = new sbyte[128];
            sbyte[] SPDC = new sbyte[128];
            sbyte Xdata_abs;
            sbyte Ydata_abs;
            sbyte Accele = 0;
            bool BreakonOn = false;

            if (speedT == null || speedC == null)
            {
                CONSTANTS.TBL_SPDAVERAGE_T.CopyTo(SPDT, 0);
                CONSTANTS.TBL_SPDAVERAGE_C.CopyTo(SPDC, 0);
            }
            else
            {
                speedT.CopyTo(SPDT, 0);
                speedC.CopyTo(SPDC, 0);
            }

            for (int spdIndex = 0; spdIndex < 128; spdIndex++)
            {
                MS_per_mm_Tmp = SPDT[spdIndex];
                MS_per_mm_TmpCap = SPDC[spdIndex];
                // A zero in any of the six tables sets all six outputs to 4294967295 and returns
                // false; no partial totals are reported.
                if (MS_per_mm_Tmp == 0 || MS_per_mm_TmpCap == 0)
                {
                    //速度テーブルの設定エラー
                    TotalTimeNomal = 4294967295;
                    TotalTimeCap = 4294967295;
                    TotalTimeSlowNomal = 4294967295;
                    TotalTimeSlowCap = 4294967295;
                    TotalTimeQuickNomal = 4294967295;
                    TotalTimeQuickCap = 4294967295;
                    return false;
                }
                MS_per_mm_Tmp *= 95;
                MS_per_mm_Tmp = (Int16)(MS_per_mm_Tmp / 10);
                Time_T[spdIndex] = (Int64)(60000 / MS_per_mm_Tmp);//rpmをms
                MS_per_mm_TmpCap *= 95;
                MS_per_mm_TmpCap = (Int16)(MS_per_mm_TmpCap / 10);
                Time_C[spdIndex] = (Int64)(60000 / MS_per_mm_TmpCap);//rpmをms
            }

            // Machine tables are used only when both SlowMachine and QuickMachine are given. If
            // either is null, both the slow and the quick sets come from the constant tables.
            if (QuickMachine == null || SlowMachine == null)
            {
                //スロー用
                Array.Clear(SPDT, 0, SPDT.Length);
                Array.Clear(SPDC, 0, SPDC.Length);
                CONSTANTS.TBL_SPD_SLOW_T.CopyTo(SPDT, 0);
                CONSTANTS.TBL_SPD_SLOW_C.CopyTo(SPDC, 0);

                for (int spdIndex = 0; spdIndex < 128; spdIndex++)
                {
                    MS_per_mm_Tmp = SPDT[spdIndex];
                    MS_per_mm_TmpCap = SPDC[spdIndex];
                    if (MS_per_mm_Tmp == 0 || MS_per_mm_TmpCap == 0)
                    {
                        //速度テーブルの設定エラー
                        TotalTimeNomal = 4294967295;
                        TotalTimeCap = 4294967295;
                        TotalTimeSlowNomal = 4294967295;
                        TotalTimeSlowCap = 4294967295;
                        TotalTimeQuickNomal = 4294967295;
                        TotalTimeQuickCap = 4294967295;
                        return false;
                    }
                    MS_per_mm_Tmp *= 95;
                    MS_per_mm_Tmp = (Int16)(MS_per_mm_Tmp / 10);
                    TimeSlow_T[spdIndex] = (Int64)(60000 / MS_per_mm_Tmp);//rpmをms
                    MS_per_mm_TmpCap *= 95;
                    MS_per_mm_TmpCap = (Int16)(MS_per_mm_TmpCap / 10);
                    TimeSlow_C[spdIndex] = (Int64)(60000 / MS_per_mm_TmpCap);//rpmをms
                }
                //クイック用
                Array.Clear(SPDT, 0, SPDT.Length);
                Array.Clear(SPDC, 0, SPDC.Length);
                CONSTANTS.TBL_SPD_QUICK_T.CopyTo(SPDT, 0);
                CONSTANTS.TBL_SPD_QUICK_C.CopyTo(SPDC, 0);
                for (int spdIndex = 0; spdIndex < 128; spdIndex++)
                {
                    MS_per_mm_Tmp = SPDT[spdIndex];
                    MS_per_mm_TmpCap = SPDC[spdIndex];
                    if (MS_per_mm_Tmp == 0 || MS_per_mm_TmpCap == 0)
                    {
                        //速度テーブルの設定エラー
                        TotalTimeNomal = 4294967295;
                        TotalTimeCap = 4294967295;
                        TotalTimeSlowNomal = 4294967295;
                        TotalTimeSlowCap = 4294967295;
                        TotalTimeQuickNomal = 4294967295;
                        TotalTimeQuickCap = 4294967295;
                        return false;
                    }
                    MS_per_mm_Tmp *= 95;
                    MS_per_mm_Tmp = (Int16)(MS_per_mm_Tmp / 10);
                    TimeQuick_T[spdIndex] = (Int64)(60000 / MS_per_mm_Tmp);//rpmをms
                    MS_per_mm_TmpCap *= 95;
                    MS_per_mm_TmpCap = (Int16)(MS_per_mm_TmpCap / 10);
                    TimeQuick_C[spdIndex] = (Int64)(60000 / MS_per_mm_TmpCap);//rpmをms
                }
            }
            else
            {
                //スロー用
                Array.Clear(SPDT, 0, SPDT.Length);
                Array.Clear(SPDC, 0, SPDC.Length);
                SlowMachine.tblSpeed_T.CopyTo(SPDT, 0);
                SlowMachine.tblSpeed_C.CopyTo(SPDC, 0);
                for (int spdIndex = 0; spdIndex < 128; spdIndex++)
                {
                    MS_per_mm_Tmp = SPDT[spdIndex];
                    MS_per_mm_TmpCap = SPDC[spdIndex];
                    if (MS_per_mm_Tmp == 0 || MS_per_mm_TmpCap == 0)
                    {
                        //速度テーブルの設定エラー
                        TotalTimeNomal = 4294967295;
                        TotalTimeCap = 4294967295;
                        TotalTimeSlowNomal = 4294967295;
                        TotalTimeSlowCap = 4294967295;
                        TotalTimeQuickNomal = 4294967295;
                        TotalTimeQuickCap = 4294967295;
                        return false;
                    }
                    MS_per_mm_Tmp *= 95;
                    MS_per_mm_Tmp = (Int16)(MS_per_mm_Tmp / 10);
                    TimeSlow_T[spdIndex] = (Int64)(60000 / MS_per_mm_Tmp);//rpmをms
                    MS_per_mm_TmpCap *= 95;
                    MS_per_mm_TmpCap = (Int16)(MS_per_mm_TmpCap / 10);
                    TimeSlow_C[spdIndex] = (Int64)(60000 / MS_per_mm_TmpCap);//rpmをms
                }
                //クイック用
                Array.Clear(SPDT, 0, SPDT.Length);
                Array.Clear(SPDC, 0, SPDC.Length);
                QuickMachine.tblSpeed_T.CopyTo(SPDT, 0);
                QuickMachine.tblSpeed_C.CopyTo(SPDC, 0);
                for (int spdIndex = 0; spdIndex < 128; spdIndex++)
                {
                    MS_per_mm_Tmp = SPDT[spdIndex];
                    MS_per_mm_TmpCap = SPDC[spdIndex];
                    if (MS_per_mm_Tmp == 0 || MS_per_mm_TmpCap == 0)
                    {
                        //速度テーブルの設定エラー
                        TotalTimeNomal = 4294967295;
                        TotalTimeCap = 4294967295;
                        TotalTimeSlowNomal = 4294967295;
                        TotalTimeSlowCap = 4294967295;
                        TotalTimeQuickNomal = 4294967295;
                        TotalTimeQuickCap = 4294967295;
                        return false;
                    }
                    MS_per_mm_Tmp *= 95;
                    MS_per_mm_Tmp = (Int16)(MS_per_mm_Tmp / 10);
                    TimeQuick_T[spdIndex] = (Int64)(60000 / MS_per_mm_Tmp);//rpmをms
                    MS_per_mm_TmpCap *= 95;
                    MS_per_mm_TmpCap = (Int16)(MS_per_mm_TmpCap / 10);
                    TimeQuick_C[spdIndex] = (Int64)(60000 / MS_per_mm_TmpCap);//rpmをms
                }
            }

            // The outputs are zeroed here but overwritten with the summaries after the loop, so
            // callers see only the final totals.
            TotalTimeNomal = 0;
            TotalTimeCap = 0;
            TotalTimeSlowNomal = 0;
            TotalTimeSlowCap = 0;
            TotalTimeQuickNomal = 0;
            TotalTimeQuickCap = 0;
            //統計をかける

            for (int i = 0; i < src.StitchCount; i++)
            {
                // The fixed 4000 ms and 3000 ms pauses for Func 64 and Func 16 go into the normal
                // and cap totals only; the slow and quick totals receive movement time alone.
                if (src.StitchDataList[i].Func == 64)
                {
                    BreakonOn = true;
                    TotalTimeNomalSummary += 4000;//4s
                    TotalTimeCapSummary += 4000;//4s
                    if (Accele < 3)
                    {
                        TotalTimeNomalSummary += 3000; TotalTimeCapSummary += 3000;
                    }//3s
                    continue;
                }
                if (src.StitchDataList[i].Func == 15)
                {
                    break;
                }
                else if (src.StitchDataList[i].Func == 16)
                {
                    Accele++;
                    if (Accele == 3 && BreakonOn == false)
                    {
                        TotalTimeNomalSummary += 3000;//3s
                        TotalTimeCapSummary += 3000;//3s
                    }
                }
                else
                {
                    Accele = 0;
                    BreakonOn = false;
                }
                Index = 0;
                Xdata_abs = Math.Abs(src.StitchDataList[i].Xdata);
                Ydata_abs = Math.Abs(src.StitchDataList[i].Ydata);

                if (Index < Xdata_abs)
                    Index = Xdata_abs;
                if (Index < Ydata_abs)
                    Index = Ydata_abs;
                if (127 < Index) //2016/06/21:速度テーブルのオーバーフローを Index=127に制限する
                    Index = 127;

                // All six lookups are indexed by the same movement value computed above.
                TotalTimeNomalSummary += Time_T[Index];
                TotalTimeCapSummary += Time_C[Index];
                TotalTimeSlowNomalSummary += TimeSlow_T[Index];
                TotalTimeSlowCapSummary += TimeSlow_C[Index];
                TotalTimeQuickNomalSummary += TimeQuick_T[Index];
                TotalTimeQuickCapSummary += TimeQuick_C[Index];
            }

            TotalTimeNomal = TotalTimeNomalSummary;
            TotalTimeCap = TotalTimeCapSummary;
            TotalTimeSlowNomal = TotalTimeSlowNomalSummary;
            TotalTimeSlowCap = TotalTimeSlowCapSummary;
            TotalTimeQuickNomal = TotalTimeQuickNomalSummary;
            TotalTimeQuickCap = TotalTimeQuickCapSummary;
            return true;
        }

        /// <summary>
        /// 数値を任意桁数未満切り捨てにて丸めます。
        /// </summary>
        /// <param name="dValue">対象の値。</param>
        ///  <param name="iDigits">丸める桁数。</param>
        /// <returns>丸めた結果。</returns>
        public static double ToRoundDown(double dValue, int iDigits)
        {
            // Truncates toward zero at iDigits decimal places: positive values take the floor,
            // negative values the ceiling. Example: 1.239 with 2 digits gives floor(123.9) / 100 =
            // 1.23, and -1.239 gives ceiling(-123.9) / 100 = -1.23. A negative iDigits truncates
            // to tens, hundreds and so on: 1234 with -2 gives 1200.
            double dCoef = System.Math.Pow(10, iDigits);
            return dValue > 0 ? Math.Floor(dValue * dCoef) / dCoef : Math.Ceiling(dValue * dCoef) / dCoef;
        }

        /// <summary>
        /// 文字列の比較を行います。英字の大文字小文字、半角全角などは無視されます。
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        public static bool StringCompare(string str1, string str2)
        {
            // A new CultureInfo is built from the current culture's name, so the comparison
            // follows that culture's rules.
            CultureInfo info = new CultureInfo(CultureInfo.CurrentCulture.ToString());

            // Ignoring kana type makes hiragana and katakana forms equal. Ignoring width makes
            // full-width and half-width forms equal, so a full-width ABC matches a half-width abc.
            CompareOptions options = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;

            // Only a match under these options returns true; the ordering that Compare also
            // reports is discarded.
            if (string.Compare(str1, str2, info, options) == 0)
            {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// 時間を丸めます。切り捨て
        /// </summary>
        /// <param name="input"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        public static DateTime RoundDown(DateTime input, TimeSpan interval)
        {
            // Rounds down to a multiple of interval. For non-negative ticks, adding one interval,
            // dividing and subtracting one equals floor(Ticks / interval). Example with 15
            // minutes: 10:07 becomes 10:00, and 10:15 stays 10:15 because (t + i) / i - 1 equals t
            // / i. DateTimeKind is kept; a zero interval throws DivideByZeroException.
            return new DateTime(((input.Ticks + interval.Ticks) / interval.Ticks - 1) * interval.Ticks, input.Kind);
        }

        /// <summary>
        /// 時間を丸めます。切り上げ
        /// </summary>
        /// <param name="input"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        public static DateTime RoundUp(DateTime input, TimeSpan interval)
        {
            // Rounds up by adding interval minus one tick before the integer division. Example
            // with 15 minutes: 10:07 becomes 10:15 and 10:15 stays 10:15. Kind is kept; a result
            // past DateTime.MaxValue throws.
            return new DateTime((input.Ticks + interval.Ticks - 1) / interval.Ticks * interval.Ticks, input.Kind);
        }

        /// <summary>
        /// 作業計画から単純な作業時間を算出出力する
        /// </summary>
        /// <param name="sth">刺繍データオブジェクト</param>
        /// <param name="wi">作業計画データ</param>
        /// <param name="FrameDataList">デザインオブジェクトの絵型データリスト</param>
        /// <param name="setupTimeMin">段取り時間</param>
        /// <param name="reservedTimeMin">予約時間</param>
        /// <returns>実施時間分単位</returns>
        public static long ExpectedTimeMinOut(Stitch sth, ref WorkInstruction wi, Livet.DispatcherCollection<FrameData> FrameDataList, int setupTimeMin = 0, int reservedTimeMin = 0)
        {

            // A zero setupTimeMin or reservedTimeMin means take the instruction's defaults, so an
            // explicit zero cannot override a non-zero DesignSetupTimeMin or
            // DesignReservedTimeMin.
            if (setupTimeMin == 0)
            {
                setupTimeMin = wi.DesignSetupTimeMin;
            }
            if (reservedTimeMin == 0)
            {
                reservedTimeMin = wi.DesignReservedTimeMin;
            }


            Int64 a = 0, x = 1;
            Int64 c = 0, d = 0, e = 0, f = 0, g = 0, h = 0;

            // No tables are passed, so this uses the average normal and cap tables and the
            // constant slow and quick tables. The results land in c, d, e, f, g and h as normal,
            // cap, slow normal, slow cap, quick normal and quick cap, in milliseconds.
            OutputExpectedTime(sth, ref c, ref d, ref e, ref f, ref g, ref h);
            // Failure is detected by the sentinel in c; on failure the instruction is left
            // unchanged and -1 is returned.
            if (c == 4294967295 && c == 4294967295)
            {
                return -1;
            }
            //デザイン単体時間
            a = c / 1000 / 60;
            // The total was converted just above from milliseconds to whole minutes by integer
            // division, which truncates; anything under a minute counts as 1. Example: 150000 ms
            // gives 2, and 30000 ms gives 0, which becomes 1.
            if (a == 0)
            { a = 1; }
            // DesignWorkingTime is the per-design minutes times the header's sRepeat.
            wi.DesignWorkingTime = (uint)(a * sth.Hp1Header.sRepeat);
            // x is the number of design runs for the plan: sRepeat times wiPlanCount. Example:
            // sRepeat 2 and 5 planned pieces give x = 10.
            x *= sth.Hp1Header.sRepeat;
            x *= wi.wiPlanCount;
            //低速度規定の実施時間
            e = e / 1000 / 60;
            if (e == 0)
            { e = 1; }
            wi.DesignWorkingSlowTime = (uint)(e * sth.Hp1Header.sRepeat);
            //高速度規定の実施時間
            g = g / 1000 / 60;
            if (g == 0)
            { g = 1; }
            // The slow and quick plan times below take the form minutes × x + x × setup +
            // reserved. Example: e = 3, x = 10, setup 1 and reserved 5 give 30 + 10 + 5 = 45.
            wi.DesignWorkingQuickTime = (uint)(g * sth.Hp1Header.sRepeat);

            //低速度規定の作業時間
            wi.wiPlanTimeSlow = (uint)(e * x + x * setupTimeMin + reservedTimeMin);

            //高速度規定の作業時間 低速度規定出算出
            wi.wiPlanTimeQuick = (uint)(g * x + x * setupTimeMin + reservedTimeMin);


            //1回押さえの特殊処理
            //1回押さえの場合のデザイン実施時間は押さえ込んだ時間時間から算出
            if (wi.wiFrameCode != String.Empty)
                foreach (FrameData f1 in FrameDataList)
                {
                    //f1      0:汎用型    1:差込式校正台     2:差込式校正型(キャップ専用型)      3:キャップ用押さえ型（操作なし）    4:スパイダー型    5:ワーク用基準台
                    if (wi.wiFrameCode == f1.FrameCode)
                        if (f1.FrameType == 2 || f1.FrameType == 4)
                        {
                            //デザイン単体時間
                            a = d / 1000 / 60;
                            // A frame whose code matches wiFrameCode and whose FrameType is 2 or 4
                            // has every figure recomputed from the cap results d, f and h instead
                            // of the normal ones. e and g above are already in minutes, while d, f
                            // and h are still milliseconds here.
                            if (a == 0)
                            { a = 1; }
                            wi.DesignWorkingTime = (uint)(a * sth.Hp1Header.sRepeat);
                            //低速度規定の実施時間
                            f = f / 1000 / 60;
                            if (f == 0)
                            { f = 1; }
                            wi.DesignWorkingSlowTime = (uint)(f * sth.Hp1Header.sRepeat);
                            //高速度規定の実施時間
                            h = h / 1000 / 60;
                            if (h == 0)
                            { h = 1; }
                            wi.DesignWorkingQuickTime = (uint)(h * sth.Hp1Header.sRepeat);

                            //低速度規定の作業時間　
                            wi.wiPlanTimeSlow = (uint)(f * x + x * setupTimeMin + reservedTimeMin);

                            //高速度規定の作業時間
                            wi.wiPlanTimeQuick = (uint)(h * x + x * setupTimeMin + reservedTimeMin);
                            // Only the first matching frame with type 2 or 4 is applied; a
                            // matching code with another type does not stop the search.
                            break;

                        }
                }

            // The overall plan time is per-design minutes × x + x × setup + reserved, using a from
            // the cap branch when that branch ran. Example: a = 2, x = 10, setup 1 and reserved 5
            // give 20 + 10 + 5 = 35, which is both stored in wiPlanTime and returned.
            a *= x;
            a += x * setupTimeMin;
            a += reservedTimeMin;
            wi.wiPlanTime = (uint)(a);
            // Stitch counts are recorded for ExpectedTimeMinOut Run, which divides a stitch
            // position by DesignStitchRepCount.
            wi.DesignStitchCount = sth.StitchCount;
            wi.DesignStitchRepCount = sth.StitchCount * sth.Hp1Header.sRepeat;
            return a;
        }

        /// <summary>
        /// 作業計画から実作業時間算出出力する
        /// </summary>
        /// <param name="sth">刺繍データオブジェクト</param>
        /// <param name="wi">作業計画データ</param>
        /// <param name="FrameDataList">デザインオブジェクトの絵型データリスト</param>
        /// <param name="setupTimeMin">段取り時間</param>
        /// <param name="reservedTimeMin">予約時間</param>
        /// <returns>実施時間分単位</returns>
        public static long ExpectedTimeMinOut(Stitch sth, ref int EmbroideryTime, ref int EmbroideryAllTime, ref WorkInstruction wi, Livet.DispatcherCollection<FrameData> FrameDataList, EmbMachine mac = null, int setupTimeMin = 0, int reservedTimeMin = 0)
        {

            // Works like the overload above, with three differences. mac can supply the normal and
            // cap tables. Setup time is the larger of x × setupTimeMin and the instruction's
            // DesignSetupTimeAllMin. The single-run minutes and the minutes for all runs are also
            // reported through the two ref ints.
            if (setupTimeMin == 0)
            {
                setupTimeMin = wi.DesignSetupTimeMin;
            }
            if (reservedTimeMin == 0)
            {
                reservedTimeMin = wi.DesignReservedTimeMin;
            }


            Int64 a = 0, x = 1;
            Int64 c = 0, d = 0, e = 0, f = 0, g = 0, h = 0;
            // The ref results are zeroed before any early return, so a table failure leaves both
            // at 0 alongside the -1 result.
            EmbroideryTime = 0;
            EmbroideryAllTime = 0;
            if (mac == null)
            {
                if (OutputExpectedTime(sth, ref c, ref d, ref e, ref f, ref g, ref h) == false)
                    return -1;
            }
            else
            {
                // mac supplies only the normal and cap tables; slow and quick come from the
                // constant tables.
                if (OutputExpectedTime(sth, ref c, ref d, ref e, ref f, ref g, ref h, mac.tblSpeed_T, mac.tblSpeed_C) == false)
                    return -1;
            }
            //デザイン単体時間
            a = c / 1000 / 60;
            // Same whole-minute truncation with a floor of 1 as in the overload above.
            if (a == 0)
            { a = 1; }
            wi.DesignWorkingTime = (uint)(a * sth.Hp1Header.sRepeat);
            x *= sth.Hp1Header.sRepeat;
            x *= wi.wiPlanCount;
            //低速度規定の実施時間
            e = e / 1000 / 60;
            if (e == 0)
            { e = 1; }
            wi.DesignWorkingSlowTime = (uint)(e * sth.Hp1Header.sRepeat);
            //高速度規定の実施時間
            g = g / 1000 / 60;
            if (g == 0)
            { g = 1; }
            wi.DesignWorkingQuickTime = (uint)(g * sth.Hp1Header.sRepeat);

            //低速度規定の作業時間
            wi.wiPlanTimeSlow = (uint)(e * x + x * setupTimeMin + reservedTimeMin);

            //高速度規定の作業時間 低速度規定出算出
            wi.wiPlanTimeQuick = (uint)(g * x + x * setupTimeMin + reservedTimeMin);


            //1回押さえの特殊処理
            //1回押さえの場合のデザイン実施時間は押さえ込んだ時間時間から算出
            if (wi.wiFrameCode != String.Empty)
                foreach (FrameData f1 in FrameDataList)
                {
                    //f1      0:汎用型    1:差込式校正台     2:差込式校正型(キャップ専用型)      3:キャップ用押さえ型（操作なし）    4:スパイダー型    5:ワーク用基準台
                    if (wi.wiFrameCode == f1.FrameCode)
                        if (f1.FrameType == 2 || f1.FrameType == 4)
                        {
                            //デザイン単体時間
                            a = d / 1000 / 60;
                            // Frame types 2 and 4 switch to the cap results exactly as in the
                            // overload above, and the a chosen here also feeds EmbroideryTime.
                            if (a == 0)
                            { a = 1; }
                            wi.DesignWorkingTime = (uint)(a * sth.Hp1Header.sRepeat);
                            //低速度規定の実施時間
                            f = f / 1000 / 60;
                            if (f == 0)
                            { f = 1; }
                            wi.DesignWorkingSlowTime = (uint)(f * sth.Hp1Header.sRepeat);
                            //高速度規定の実施時間
                            h = h / 1000 / 60;
                            if (h == 0)
                            { h = 1; }
                            wi.DesignWorkingQuickTime = (uint)(h * sth.Hp1Header.sRepeat);

                            //低速度規定の作業時間　
                            wi.wiPlanTimeSlow = (uint)(f * x + x * setupTimeMin + reservedTimeMin);

                            //高速度規定の作業時間
                            wi.wiPlanTimeQuick = (uint)(h * x + x * setupTimeMin + reservedTimeMin);
                            break;

                        }
                }
            //実施時間
            EmbroideryTime = (int)a;
            //作業時間
            a *= x;
            // EmbroideryTime holds per-design minutes without sRepeat. EmbroideryAllTime holds
            // those minutes times x, before setup and reserved time are added.
            EmbroideryAllTime = (int)a;
            // Setup uses the larger of the per-run total and DesignSetupTimeAllMin. Example: x =
            // 10 and setupTimeMin 1 give 10, but with DesignSetupTimeAllMin 15 the 15 is added
            // instead.
            if (x * setupTimeMin > wi.DesignSetupTimeAllMin)
            {
                a += x * setupTimeMin;
            }
            else
            {
                a += wi.DesignSetupTimeAllMin;
            }
            a += reservedTimeMin;
            wi.wiPlanTime = (uint)(a);
            wi.DesignStitchCount = sth.StitchCount;
            wi.DesignStitchRepCount = sth.StitchCount * sth.Hp1Header.sRepeat;
            return a;
        }
        /// <summary>
        /// 機種別実績時間算出
        /// </summary>
        /// <param name="sth">刺繍データオブジェクト</param>
        /// <param name="wi">作業計画データ</param>
        /// <param name="mac">機械台情報</param>
        /// <param name="FrameDataList">デザインオブジェクトの絵型データリスト</param>
        /// <returns></returns>
        public static long ExpectedTimeMinOutMachine(Stitch sth, ref WorkInstruction wi, EmbMachine mac, Livet.DispatcherCollection<FrameData> FrameDataList)
        {


            // Plans one instruction for a given machine, taking its head count into account.
            // result stays -1 when the table check fails, and the instruction is written only when
            // the check succeeds.
            Int64 result = -1;
            Int64 x = 1;
            Int64 c = 0, d = 0, e = 0, f = 0, g = 0, h = 0, i =0;
            FrameData FdataFind;
            // Without a machine, 0 is returned and the instruction is left unchanged.
            if (mac == null)
                return 0;
            // Only the normal and cap tables come from the machine; the slow and quick totals use
            // the constant tables because no slow or quick machine is passed. Failure is read from
            // the sentinel values below rather than from the return value.
            OutputExpectedTime(sth, ref c, ref d, ref e, ref f, ref g, ref h, mac.tblSpeed_T, mac.tblSpeed_C);

            // On a table failure every output holds 4294967295, so this test fails and -1 is
            // returned.
            if (c != 4294967295 || d != 4294967295)

            {
                //同じ作業指示を処理できる数
                x *= wi.wiPlanCount;
                //グループ情報の取得
                string find = wi.wiFrameCode;
                // Here x is wiPlanCount alone, unlike the ExpectedTimeMinOut methods, where it
                // also includes sRepeat. The first frame with a matching code decides; a missing
                // frame, or a type other than 2 or 4, uses the normal results.
                FdataFind = FrameDataList.Where(v => v.FrameCode == find).FirstOrDefault();

                //1回押さえ充填
                if (FdataFind != null && (FdataFind.FrameType == 2 || FdataFind.FrameType == 4))
                {
                    // i is the total number of design runs, wiPlanCount × sRepeat. It is used only
                    // for the slow and quick plan times, which take the instruction's own setup
                    // and reserved minutes with no head-count adjustment.
                    i = x * sth.Hp1Header.sRepeat;
                    //デザイン単体時間 
                    result = d / 1000 / 60;
                    if (result == 0)
                    {result = 1; }
                    
                    wi.DesignWorkingTime = (uint)(result * sth.Hp1Header.sRepeat);
                    //低速度規定の実施時間
                    f = f / 1000 / 60;
                    if (f == 0)
                    { f = 1; }
                    wi.DesignWorkingSlowTime = (uint)(f * sth.Hp1Header.sRepeat);
                    //高速度規定の実施時間
                    h = h / 1000 / 60;
                    if (h == 0)
                    { h = 1; }
                    wi.DesignWorkingQuickTime = (uint)(h * sth.Hp1Header.sRepeat);

                    //低速度規定の作業時間
                    wi.wiPlanTimeSlow = (uint)(f * i + i * wi.DesignSetupTimeMin + wi.DesignReservedTimeMin);

                    //高速度規定の作業時間 低速度規定出算出
                    wi.wiPlanTimeQuick = (uint)(h * i + i * wi.DesignSetupTimeMin + wi.DesignReservedTimeMin);
                }
                else
                {
                    //わっかを処理して１回押さえの準備時間などを算出
                    //デザイン単体時間

                    i = x * sth.Hp1Header.sRepeat;
                    // Normal branch: the same minute conversion from c, e and g, with a floor of
                    // 1.
                    result = c / 1000 / 60;
                    if (result == 0)
                    { result = 1; }
                    wi.DesignWorkingTime = (uint)(result * sth.Hp1Header.sRepeat);
                    //低速度規定の実施時間
                    e = e / 1000 / 60;
                    if (e == 0)
                    { e = 1; }
                    wi.DesignWorkingSlowTime = (uint)(e * sth.Hp1Header.sRepeat);
                    //低速度規定の作業時間
                    wi.wiPlanTimeSlow = (uint)(e * i + i * wi.DesignSetupTimeMin + wi.DesignReservedTimeMin);


                    //高速度規定の実施時間
                    g = g / 1000 / 60;
                    if (g == 0)
                    { g = 1; }
                    wi.DesignWorkingQuickTime = (uint)(g * sth.Hp1Header.sRepeat);

                    //高速度規定の作業時間
                    wi.wiPlanTimeQuick = (uint)(g * i + i * wi.DesignSetupTimeMin + wi.DesignReservedTimeMin);
                }
                // result becomes the minutes for one piece including repeats. A one-head machine
                // multiplies this by wiPlanCount. When wiPlanCount fits within pmsHeadCount, all
                // pieces run together and there is no multiplication; otherwise the last branch
                // multiplies by the number of rounds. Each branch then adds the larger of
                // wiPlanCount × DesignSetupTimeMin and DesignSetupTimeAllMin, plus
                // DesignReservedTimeMin.
                result *= sth.Hp1Header.sRepeat;
                //わっかがあると同時に処理できるのが最大ヘッド数であるという仮定する
                if (mac.pmsHeadCount == 1)
                {
                    //1ヘッド機は単純計算
                    result *= x;
                    //段取り時間
                    if (x * wi.DesignSetupTimeMin > wi.DesignSetupTimeAllMin)
                        result += x * wi.DesignSetupTimeMin;
                    else
                        result += wi.DesignSetupTimeAllMin;
                    //予約時間
                    result += wi.DesignReservedTimeMin;
                }
                else if (wi.wiPlanCount <= mac.pmsHeadCount)
                {
                    //一回で処理できる場合
                    if (x * wi.DesignSetupTimeMin > wi.DesignSetupTimeAllMin)
                        result += x * wi.DesignSetupTimeMin;
                    else
                        result += wi.DesignSetupTimeAllMin;

                    //予約時間
                    result += wi.DesignReservedTimeMin;
                }
                else
                {
                    // The number of rounds is wiPlanCount divided by the head count, rounded up.
                    // Example: 7 pieces on 3 heads give 7 / 3 = 2 with remainder 1, so 3 rounds.
                    int count = wi.wiPlanCount / mac.pmsHeadCount;
                    if (wi.wiPlanCount % mac.pmsHeadCount != 0)
                        count++;
                    result *= count;
                    //段取り時間
                    if (x * wi.DesignSetupTimeMin > wi.DesignSetupTimeAllMin)
                        result += x * wi.DesignSetupTimeMin;
                    else
                        result += wi.DesignSetupTimeAllMin;
                    //予約時間
                    result += wi.DesignReservedTimeMin;
                }
                // wiPlanTime and the returned value are the same number.
                wi.wiPlanTime = (uint)(result);
                wi.DesignStitchCount = sth.StitchCount;
                wi.DesignStitchRepCount = sth.StitchCount * sth.Hp1Header.sRepeat;

            }
            return result;
        }
        /// <summary>
        /// 作業計画から実施時間作業時間算出出力する
        /// </summary>
        /// <param name="wi">作業計画データ</param>
        /// <returns>実施時間分単位</returns>
        public static long ExpectedTimeMinOutRun(WorkInstruction wi, EmbMachine mac, uint nowStitchCount = UInt32.MaxValue)
        {
            // Estimates the minutes left for an instruction from fields set by the planning
            // methods. It adds remaining pieces times DesignWorkingTime, the remaining setup, and
            // the reserved time.
            long x = 0;
            // Remaining pieces are planned minus achieved.
            int restCount = wi.wiPlanCount - wi.wiAchievementCount;

            int restSetupTimeAdd = wi.DesignSetupTimeMin * restCount;

            x = (uint)(wi.DesignWorkingTime * restCount);
            // UInt32.MaxValue marks that no stitch position was given, and 0 is treated the same
            // way. When a position is given, each complete multiple of DesignStitchRepCount in
            // nowStitchCount adds one more DesignWorkingTime. Example: 25000 stitches with
            // DesignStitchRepCount 10000 add 2 × DesignWorkingTime.
            if (nowStitchCount != UInt32.MaxValue && nowStitchCount != 0)
            {
                //刺繍針数で判定
                Int64 itemp = nowStitchCount / (Int64)wi.DesignStitchRepCount;
                x += wi.DesignWorkingTime * itemp;

            }
            // Example: plan 10, achieved 4, DesignWorkingTime 12, setup 2, reserved 5 and no
            // stitch position give 72 + 12 + 5 = 89.
            x += restSetupTimeAdd;
            x += wi.DesignReservedTimeMin;

            return x;
        }
        /// <summary>
        /// DateTimeのOffset値からその週のStart日、End日を返す
        /// </summary>
        /// <param name="dtSrc"></param>
        /// <param name="dtWeekStart"></param>
        /// <param name="dtWeekEnd"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public static bool DateTimeWeekConverter(DateTime dtSrc, ref DateTime dtWeekStart, ref DateTime dtWeekEnd, DayOfWeek start = DayOfWeek.Monday)
        {
            // Start days other than Sunday and Monday leave both ref values unchanged. Only days
            // are added, so the time of day in dtSrc carries into both results.
            switch (start)
            {
                case DayOfWeek.Sunday:
                    // Sunday start: go back DayOfWeek days to Sunday, and forward to the Saturday
                    // six days later. Example: a Wednesday (3) gives start -3 days and end +3
                    // days.
                    dtWeekStart = dtSrc.AddDays((int)dtSrc.DayOfWeek * -1);
                    dtWeekEnd = dtSrc.AddDays(6 - (int)dtSrc.DayOfWeek);
                    break;
                case DayOfWeek.Monday:
                    // Monday start: (7 - DayOfWeek) % 7 is the number of days until the coming
                    // Sunday, and 0 when dtSrc is a Sunday. The end is that Sunday and the start
                    // is the Monday six days before it. Example: Wednesday (3) gives end +4 and
                    // start -2; Sunday gives end +0 and start -6.
                    dtWeekStart = dtSrc.AddDays((7 - (int)dtSrc.DayOfWeek) % 7 - 6);
                    dtWeekEnd = dtSrc.AddDays((7 - (int)dtSrc.DayOfWeek) % 7);
                    break;
            }
            // The return value is false on every path; results come only through the ref
            // arguments.
            return false;
        }
        /// <summary>
        /// ユークリッドの互除法で最大公約数を求める
        /// </summary>
        /// <param name="a">数値</param>
        /// <param name="b">数値</param>
        /// <returns></returns>
        public static int Gcd(int a, int b)
        {
            // Orders the arguments so that a is not smaller than b before the loop.
            if (a < b)
                return Gcd(b, a);
            // Euclid's remainder loop. Gcd(18, 12) goes 18 % 12 = 6, then 12 % 6 = 0, and returns
            // 6. Gcd(n, 0) returns n.
            while (b != 0)
            {
                int t = a % b;
                a = b;
                b = t;
            }
            return a;
        }
    }
    #region 補助データクラス
    /// <summary>
    /// コンボボックスに使う　ID番号と表示文字列のセット
    /// </summary>
    public class ComboBoxList : Livet.NotificationObject
    {
        /// <summary>
        /// Backing field for Id. The setter raises a change notification through Livet's
        /// NotificationObject only when the value actually changes.
        /// </summary>
        int _Id;
        /// <summary>
        /// ID番号
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value) return;
                _Id = value;
                this.RaisePropertyChanged("Id");
            }
        }

        string _Name;
        /// <summary>
        /// 表示文字列
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name == value) return;
                _Name = value;
                this.RaisePropertyChanged("Name");

            }
        }
        /// <summary>
        /// ToString returns Name, so a control that shows items as text displays the name rather
        /// than the type name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Viewで扱うコレクションリスト
    /// ClearItemsをオーバーライドしてClear()前にコレクションらを渡すようにする
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Observable collection that, when cleared, hands the removed items to CleaningItems
        /// subscribers, since the Reset notification from clearing carries no items.
        /// </summary>
        public ObservableCollectionEx() : base() { }

        /// <param name="newlist"></param>
        public ObservableCollectionEx(List<T> newlist) : base(newlist) { }

        /// <param name="newCollection"></param>
        public ObservableCollectionEx(IEnumerable<T> newCollection) : base(newCollection) { }

        /// <summary>
        /// Clean up !!!
        /// </summary>
        protected override void ClearItems()
        {
            //表示コレクションを Clear() しても非同期で参照しているスレッドがあればエラーを起こすので、
            //予め新しいコレクションを作製しておく
            CheckReentrancy();
            // CheckReentrancy above throws if the clear is attempted from inside a
            // CollectionChanged handler while several handlers are attached. The snapshot is taken
            // before base.ClearItems empties the collection.
            List<T> newlist = new List<T>(this);

            try
            {
                // Subscribers get the Reset notification first, then CleaningItems.
                base.ClearItems();//Original call

                // An exception from a CleaningItems handler is swallowed. It stops the remaining
                // handlers of that event but never the clear itself.
                try
                {
                    //例外が発生しても知ったこっちゃない！(^o^)
                    OnCleaning(new CleaningItemsEventArgs<T>(newlist));
                }
                catch (Exception)
                { ; }
            }
            finally
            {
                // The event arguments wrap this same list in a ReadOnlyCollection, which does not
                // copy it, so after this line ClearedList is empty. Handlers must copy the items
                // during the event if they need them later.
                newlist.Clear(); newlist = null;
            }
        }

        public event EventHandler<CleaningItemsEventArgs<T>> CleaningItems;

        /// <param name="e"></param>
        protected virtual void OnCleaning(CleaningItemsEventArgs<T> e)
        {
            // Raised only when there are subscribers; derived classes can override it to act
            // before or after raising.
            if (CleaningItems != null) CleaningItems(this, e);
        }
    }

    /// <typeparam name="T"></typeparam>
    public sealed class CleaningItemsEventArgs<T> : EventArgs
    {
        /// <summary>
        /// The parameterless constructor leaves ClearedList null.
        /// </summary>
        public CleaningItemsEventArgs() : base() { }

        public CleaningItemsEventArgs(IList<T> newClearedList)
            : this()
        {
            // The list is wrapped, not copied, so later changes to newClearedList show through
            // ClearedList.
            ClearedList = new ReadOnlyCollection<T>(newClearedList);
        }


        /// <summary>
        /// The setter is internal, so only code in this assembly can replace the list.
        /// </summary>
        public ReadOnlyCollection<T> ClearedList { get; internal set; }
    }

    /// <summary>
    /// ドロップダウンボタンに使う　ID番号とタイトル、アイコンのセット
    /// </summary>
    public class DropDownButtonSrc : Livet.NotificationObject
    {

        /// <summary>
        /// Same change-notification pattern as ComboBoxList. Each setter returns early on an
        /// unchanged value and otherwise raises PropertyChanged with the property's name.
        /// </summary>
        int _Id;
        /// <summary>
        /// ID番号
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value) return;
                _Id = value;
                this.RaisePropertyChanged("Id");
            }
        }

        string _Title;
        /// <summary>
        /// TitleText
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set
            {
                if (_Title == value) return;
                _Title = value;
                this.RaisePropertyChanged("Title");

            }
        }
        VisualBrush _Icon;
        /// <summary>
        /// Icon
        /// </summary>
        public VisualBrush Icon
        {
            get { return _Icon; }
            set
            {
                // Brushes are compared by reference here, so assigning a different brush object
                // with the same look still raises a notification.
                if (_Icon == value) return;
                _Icon = value;
                this.RaisePropertyChanged("Icon");

            }
        }
    }
    #endregion
}
