/*
 * Splits each CTRStage into a mode and a page and joins them back again. This lets a caller test a
 * stage's mode or page, or move to the same page in another mode or another page in the same mode.
 * The static constructor runs Divide over every value from TCommon.EnumValues and fills two lookup
 * tables. After that, the extension methods only read those tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public static class CTRStageUtil
    {
        /// <summary>
        /// Keyed by the (mode, page) pair; if two stages divide to the same pair, the one
        /// enumerated later overwrites the earlier, so each pair leads back to a single stage.
        /// </summary>
        static Dictionary<Tuple<CTRMode, CTRPage>, CTRStage> DictCombine = new Dictionary<Tuple<CTRMode, CTRPage>, CTRStage>();
        /// <summary>
        /// Holds one pair for each enumerated stage; indexing it with a stage it lacks throws
        /// KeyNotFoundException, which every extension method below would pass on.
        /// </summary>
        static Dictionary<CTRStage, Tuple<CTRMode, CTRPage>> DictDivide = new Dictionary<CTRStage, Tuple<CTRMode, CTRPage>>();

        /// <summary>
        /// None and any stage not listed fall to the default, which gives the pair (None, None).
        /// </summary>
        private static void Divide(CTRStage arg, out CTRMode mode, out CTRPage page)
        {
            switch (arg)
            {
                case CTRStage.Brandnew_SelectAlternatives:
                    mode = CTRMode.New;
                    page = CTRPage.SQL;
                    break;
                case CTRStage.Brandnew_DefineBindValues:
                    mode = CTRMode.New;
                    page = CTRPage.Bind;
                    break;
                case CTRStage.Brandnew_ConfirmSetup:
                    mode = CTRMode.New;
                    page = CTRPage.Wizard;
                    break;
                case CTRStage.Readonly_SelectAlternatives:
                    mode = CTRMode.ReadOnly;
                    page = CTRPage.SQL;
                    break;
                case CTRStage.Readonly_DefineBindValues:
                    mode = CTRMode.ReadOnly;
                    page = CTRPage.Bind;
                    break;
                case CTRStage.Readonly_ConfirmSetup:
                    mode = CTRMode.ReadOnly;
                    page = CTRPage.Wizard;
                    break;
                case CTRStage.Edit_SelectAlternatives:
                    mode = CTRMode.Edit;
                    page = CTRPage.SQL;
                    break;
                case CTRStage.Edit_DefineBindValues:
                    mode = CTRMode.Edit;
                    page = CTRPage.Bind;
                    break;
                case CTRStage.Edit_ConfirmSetup:
                    mode = CTRMode.Edit;
                    page = CTRPage.Wizard;
                    break;
                case CTRStage.Result:
                    mode = CTRMode.Result;
                    page = CTRPage.Result;
                    break;
                case CTRStage.None:
                default:
                    mode = CTRMode.None;
                    page = CTRPage.None;
                    break;
            }
        }

        static CTRStageUtil()
        {
            foreach (CTRStage stage in TCommon.EnumValues<CTRStage>())
            {
                CTRMode mode;
                CTRPage page;
                Divide(stage, out mode, out page);
                DictCombine[new Tuple<CTRMode, CTRPage>(mode, page)] = stage;
                DictDivide[stage] = new Tuple<CTRMode, CTRPage>(mode, page);
            }
        }

        public static CTRMode GetMode(this CTRStage arg)
        {
            return DictDivide[arg].Item1;
        }

        public static CTRPage GetPage(this CTRStage arg)
        {
            return DictDivide[arg].Item2;

        }

        /// <summary>
        /// True when the stage's mode is any of the given modes; passing no modes gives false.
        /// </summary>
        public static bool Is(this CTRStage arg, params CTRMode[] modes)
        {
            return modes.Contains(DictDivide[arg].Item1);
        }

        public static bool Is(this CTRStage arg, params CTRPage[] pages)
        {
            return pages.Contains(DictDivide[arg].Item2);
        }

        /// <summary>
        /// Keeps the page and swaps the mode. Edit_DefineBindValues switched to ReadOnly looks up
        /// (ReadOnly, Bind) and returns Readonly_DefineBindValues. When no stage has the pair, as
        /// with Result switched to Edit, the stage comes back unchanged.
        /// </summary>
        public static CTRStage SwitchTo(this CTRStage arg, CTRMode mode)
        {
            Tuple<CTRMode, CTRPage> key = new Tuple<CTRMode, CTRPage>(mode, DictDivide[arg].Item2);
            CTRStage Stage;
            if (DictCombine.TryGetValue(key, out Stage))
            {
                return Stage;
            }
            return arg;
        }

        /// <summary>
        /// Keeps the mode and swaps the page: Brandnew_SelectAlternatives switched to Wizard looks
        /// up (New, Wizard) and gives Brandnew_ConfirmSetup. A pair with no stage returns arg
        /// unchanged.
        /// </summary>
        public static CTRStage SwitchTo(this CTRStage arg, CTRPage page)
        {
            Tuple<CTRMode, CTRPage> key = new Tuple<CTRMode, CTRPage>(DictDivide[arg].Item1, page);
            CTRStage Stage;
            if (DictCombine.TryGetValue(key, out Stage))
            {
                return Stage;
            }
            return arg;
        }
    }
}
