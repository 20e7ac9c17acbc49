/*
 * Supplies image numbers for product modules and fills an image combo editor for the SubmittedBy
 * values. GetProductModuleImageComboItemList builds a fixed list of 16 items. Each pairs the
 * module's display text from TProductModule_ToString with its ProductModule enum value and one of
 * the ico constants as image index. InitSubmittedByImageCombo then appends those items to the
 * editor. Several modules share or borrow numbers, so a constant's name does not always match the
 * module shown with it.
 */
using System.Collections.Generic;

using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public static class TProductModule_UI
    {
        /// <summary>
        /// Values are neither unique nor dense: icoSQLab reuses 8 from icoOptimizer, icoUIA is 17
        /// and icoOutline 18, and icoUserHints and icoUserReview jump to 29 and 30. A new constant
        /// therefore has to be chosen by hand rather than by taking the next number.
        /// </summary>
        public const int icoPA              =  0;
        public const int icoSpotlight       =  1;
        public const int icoToadforOracle   =  2;
        public const int icoExplorer        =  3;
        public const int icoGlobalIndex     =  4;
        public const int icoInspector       =  5;
        public const int icoJobQueue        =  6;
        public const int icoMonitor         =  7;
        public const int icoOptimizer       =  8;
        public const int icoAnalyzer        =  9;
        public const int icoSQLNav          = 10;
        public const int icoBenchmarkFactory= 11;
        public const int icoQuestCentral    = 12;
        public const int icoUserInput       = 13;
        public const int icoScanner         = 14;
        public const int icoSpotlightRAC    = 15;
        public const int icoToadforSS       = 16;
        public const int icoSQLab           = 8;
        public const int icoOutline         = 18;
        public const int icoUIA             = 17;
        public const int icoUserHints       = 29;
        public const int icoUserReview      = 30;

        #region SubmittedBy

        /// <summary>
        /// Appends without clearing Items, so repeated calls on the same repository item duplicate
        /// every module entry.
        /// </summary>
        public static void InitSubmittedByImageCombo(DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ImageComboBoxCtrl)
        {
            List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> li = GetProductModuleImageComboItemList();

            for (int i = 0; i < li.Count; i++)
            {
                ImageComboBoxCtrl.Items.Add(li[i]);
            }
        }

        /// <summary>
        /// Item values are boxed ProductModule enum members, not ints, so the editor's values must
        /// be of that enum type to match. Items appear in the drop-down in the order they are added
        /// here.
        /// </summary>
        private static List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> GetProductModuleImageComboItemList()
        {
            List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> li
                = new List<DevExpress.XtraEditors.Controls.ImageComboBoxItem>();


            DevExpress.XtraEditors.Controls.ImageComboBoxItem item
                = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Analyzer), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Analyzer, TProductModule_UI.icoAnalyzer);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.BenchmarkFactory), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.BenchmarkFactory, TProductModule_UI.icoBenchmarkFactory);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.GlobalIndex), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.GlobalIndex, TProductModule_UI.icoGlobalIndex);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Inspector), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Inspector, TProductModule_UI.icoInspector);
            li.Add(item);

            // Explorer is shown with icoOutline (18), not icoExplorer (3).
            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Explorer), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Explorer, icoOutline);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.PerformanceAnalysis), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.PerformanceAnalysis, TProductModule_UI.icoPA);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.QuestCentral), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.QuestCentral, TProductModule_UI.icoQuestCentral);
            li.Add(item);

            // MemoryAdvisor takes icoOptimizer and Optimizer below takes icoSQLab; both equal 8,
            // so these two entries show the same image.
            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.MemoryAdvisor), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.MemoryAdvisor, TProductModule_UI.icoOptimizer);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Scanner), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Scanner, TProductModule_UI.icoScanner);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Spotlight), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Spotlight, TProductModule_UI.icoSpotlight);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Optimizer), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Optimizer, icoSQLab);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.SQLNavigator), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.SQLNavigator, TProductModule_UI.icoSQLNav);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.ToadforOracle), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.ToadforOracle, TProductModule_UI.icoToadforOracle);
            li.Add(item);

            // UserAdvisor is shown with icoUserInput (13).
            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.UserAdvisor), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.UserAdvisor, TProductModule_UI.icoUserInput);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.SpotlightRAC), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.SpotlightRAC, TProductModule_UI.icoSpotlightRAC);
            li.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TProductModule_ToString.Text(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.UIAdvisor), Quest.Tuning.Common.Business.TBaseCommon.ProductModule.UIAdvisor, TProductModule_UI.icoUIA);
            li.Add(item);



            // Only these 16 modules are offered; a ProductModule value outside them has no item
            // and so no text or image in the editor.
            return li;
        }

        #endregion
    }
}
