/*
 * Maps queue status values to their visual form for grids and editors. TOptQStatus_Type exposes
 * the set of statuses counted as still in progress. TOptQStatus_Image sorts statuses into seven
 * display groups and hands back the matching GIF bytes, which are encoded once during type
 * initialization. TOptQStatus_UI fills an image combo editor with an item for each status it
 * chooses to offer. WorkingStatus, the groups in GetImageIndex and the lists in the combo builder
 * are kept separately, so adding a status means updating each. The combo builder's image numbers
 * are unrelated to the seven group numbers.
 */
using System;
using System.Collections.Generic;


namespace Quest.Tuning.Oracle.Queue
{
    public static class TOptQStatus_Type
    {
        #region OptQStatus

        /// <summary>
        /// Holds exactly the 19 statuses that GetImageIndex maps to imgIdxWorking: the running,
        /// preparing and waiting-for-a-stage states, dispatcher waits included. A status added to
        /// one list and not the other would show the working image without counting as working, or
        /// the reverse.
        /// </summary>
        public static TOptQStatus[] WorkingStatus = new TOptQStatus[] 
        { 
            TOptQStatus.OptimizingOptionFalseNoBindVar,
            TOptQStatus.OptimizingOptionFalse,
            TOptQStatus.OptimizingNoBindVar,

            TOptQStatus.Optimizing, TOptQStatus.Scanning,
            TOptQStatus.Executing, TOptQStatus.SettingSQLSchema, 
            TOptQStatus.PreparingSQL,
            TOptQStatus.WorkingNeedReviewSQL,
            TOptQStatus.Working,

            TOptQStatus.WaitForScan,
            TOptQStatus.WaitScanOnDispatcher,

            TOptQStatus.WaitForOptOptionFalseNoBindVar,
            TOptQStatus.WaitForOptOptionFalse,
            TOptQStatus.WaitForOptNoBindVar,
            TOptQStatus.WaitForOpt,
            TOptQStatus.WaitOptimizationOnDispatcher,

            TOptQStatus.WaitForExe,
            TOptQStatus.WaitExecutionOnDispatcher
        };

        #endregion
    }

    public static class TOptQStatus_Image
    {
        /// <summary>
        /// Group numbers 0 to 6 link GetImageIndex to GetStatusImageByteArray; they must stay const
        /// and distinct because both switches use them as case labels, and they have no tie to the
        /// image numbers used in TOptQStatus_UI.
        /// </summary>
        private const int imgIdxWorking    = 0;
        private const int imgIdxCompleted  = 1;
        private const int imgIdxReview     = 2;
        private const int imgIdxPausing    = 3;
        private const int imgIdxPaused     = 4;
        private const int imgIdxAborting   = 5;
        private const int imgIdxAborted    = 6;


        /// <summary>
        /// Each array is built once by encoding a resource image as GIF, and
        /// GetStatusImageByteArray returns these same instances, so a caller that writes into a
        /// returned array changes it for every later caller.
        /// </summary>
        public static readonly byte[] imgByteArrayWorking = DevExpress.XtraEditors.Controls.ByteImageConverter
                                  .ToByteArray(rcQueueImage.qso_working, System.Drawing.Imaging.ImageFormat.Gif);

        public static readonly byte[] imgByteArrayCompleted = DevExpress.XtraEditors.Controls.ByteImageConverter
                                  .ToByteArray(rcQueueImage.qso_completed, System.Drawing.Imaging.ImageFormat.Gif);

        public static readonly byte[] imgByteArrayReview = DevExpress.XtraEditors.Controls.ByteImageConverter
                                  .ToByteArray(rcQueueImage.qso_review, System.Drawing.Imaging.ImageFormat.Gif);

        public static readonly byte[] imgByteArrayPausing = DevExpress.XtraEditors.Controls.ByteImageConverter
                                  .ToByteArray(rcQueueImage.qso_pausing, System.Drawing.Imaging.ImageFormat.Gif);

        public static readonly byte[] imgByteArrayPaused = DevExpress.XtraEditors.Controls.ByteImageConverter
                                  .ToByteArray(rcQueueImage.qso_paused, System.Drawing.Imaging.ImageFormat.Gif);

        public static readonly byte[] imgByteArrayAborting = DevExpress.XtraEditors.Controls.ByteImageConverter
                                  .ToByteArray(rcQueueImage.qso_aborting, System.Drawing.Imaging.ImageFormat.Gif);

        public static readonly byte[] imgByteArrayAborted = DevExpress.XtraEditors.Controls.ByteImageConverter
                                  .ToByteArray(rcQueueImage.qso_aborted, System.Drawing.Imaging.ImageFormat.Gif);

        /// <summary>
        /// Returns the display group for st, or -1 for any status not listed here, such as every
        /// Group status, which then gets an empty image.
        /// </summary>
        public static int GetImageIndex(TOptQStatus st)
        {
             int imgIdx = -1;

            switch(st)
            {
                case TOptQStatus.Working:
                case TOptQStatus.Scanning:
                case TOptQStatus.Optimizing:
                case TOptQStatus.Executing:
                case TOptQStatus.WaitForScan:
                case TOptQStatus.WaitForOptOptionFalseNoBindVar:
                case TOptQStatus.WaitForOptOptionFalse:
                case TOptQStatus.WaitForOptNoBindVar:
                case TOptQStatus.WaitForOpt:
                case TOptQStatus.WaitForExe:
                case TOptQStatus.OptimizingOptionFalseNoBindVar:
                case TOptQStatus.OptimizingOptionFalse:
                case TOptQStatus.OptimizingNoBindVar:
                case TOptQStatus.WaitScanOnDispatcher:
                case TOptQStatus.WaitOptimizationOnDispatcher:
                case TOptQStatus.WaitExecutionOnDispatcher:
                case TOptQStatus.SettingSQLSchema:
                case TOptQStatus.PreparingSQL:
                case TOptQStatus.WorkingNeedReviewSQL:
                    // Running, preparing and every waiting-for-a-stage state share the working
                    // image, including the three dispatcher waits.
                    imgIdx = imgIdxWorking;
                    break;

                case TOptQStatus.InvalidSQLNoOpt:
                case TOptQStatus.NoImprovement:
                case TOptQStatus.CompletedWithNoImprovement:
                case TOptQStatus.NoAlernative:
                case TOptQStatus.AlernativeOptionFalse:
                case TOptQStatus.NoOptNeededAll:
                case TOptQStatus.Completed:
                case TOptQStatus.CompletedAll:
                case TOptQStatus.CompletedWithNotOptimized:
                case TOptQStatus.IgnoredByUser:
                case TOptQStatus.NoOptNeededOptionFalse:
                case TOptQStatus.NoOptNeededNoScanedSQL:
                case TOptQStatus.CompletedWithNoImpExecritFalse:
                case TOptQStatus.RtnCompletedJob:
                case TOptQStatus.SQLCompletedWithNoImprovement:
                    imgIdx = imgIdxCompleted;
                    break;

                // Review collects statuses needing attention: the errors, the user waits, and the
                // WaitForExe variants flagged OptionFalse or NoBindVar. Plain WaitForExe stays in
                // the working group.
                case TOptQStatus.WaitForUserNoScan:
                case TOptQStatus.ScanError:
                case TOptQStatus.WaitForUserErrorAborted:
                case TOptQStatus.OptError:
                case TOptQStatus.ExeError:
                case TOptQStatus.WaitForExeOptionFalseNoBindVar:
                case TOptQStatus.WaitForExeOptionFalse:
                case TOptQStatus.WaitForExeNoBindVar:
                case TOptQStatus.WaitForOptUserConfirm:
                    imgIdx = imgIdxReview;
                    break;

                // Pausing (still winding down) and paused are separate groups, so ScanningPausing
                // gives 3 while ScanningPause gives 4.
                case TOptQStatus.ScanningPausing:
                case TOptQStatus.OptimizingPausing:
                case TOptQStatus.ExecutingPausing:
                case TOptQStatus.OptimizingPausingOptionFalseNoBindVar:
                case TOptQStatus.OptimizingPausingOptionFalse:
                case TOptQStatus.OptimizingPausingNoBindVar:
                case TOptQStatus.JobPausing:
                    imgIdx = imgIdxPausing;
                    break;

                case TOptQStatus.ScanningPause:
                case TOptQStatus.OptimizingPause:
                case TOptQStatus.ExecutingPause:
                case TOptQStatus.JobPause:
                case TOptQStatus.WaitScanOnDispatcherPause:
                case TOptQStatus.WaitOptimizationOnDispatcherPause:
                case TOptQStatus.WaitExecutionOnDispatcherPause:
                case TOptQStatus.WaitForScnToOptPause:
                case TOptQStatus.WaitForOptToExePause:
                case TOptQStatus.PauseNeedReviewSQL:
                case TOptQStatus.WaitForOptPauseOptionFalseNoBindVar:
                case TOptQStatus.WaitForOptPauseOptionFalse:
                case TOptQStatus.WaitForOptPauseNoBindVar:
                case TOptQStatus.OptimizingPauseOptionFalseNoBindVar:
                case TOptQStatus.OptimizingPauseOptionFalse:
                case TOptQStatus.OptimizingPauseNoBindVar:
                    imgIdx = imgIdxPaused;
                    break;

                // Aborting and aborted differ the same way, for example OptAborting gives 5 and
                // OptAbort gives 6.
                case TOptQStatus.ScanAborting:
                case TOptQStatus.OptAborting:
                case TOptQStatus.ExeAborting:
                    imgIdx = imgIdxAborting;
                    break;
                case TOptQStatus.ScanAbort:
                case TOptQStatus.OptAbort:
                case TOptQStatus.ExeAbort:
                    imgIdx = imgIdxAborted;
                    break;
            }
            return imgIdx;
        }

        /// <summary>
        /// Example: OptError maps to group 2 and returns imgByteArrayReview. A status with group -1
        /// falls to default and gets a fresh zero-length array, so callers receive an empty image
        /// rather than null.
        /// </summary>
        public static byte[] GetStatusImageByteArray(TOptQStatus st)
        {
            int ImgIndex = GetImageIndex(st);

            switch (ImgIndex)
            {
                case imgIdxWorking: return imgByteArrayWorking;
                case imgIdxCompleted: return imgByteArrayCompleted;
                case imgIdxReview: return  imgByteArrayReview;
                case imgIdxPausing: return  imgByteArrayPausing;
                case imgIdxPaused: return  imgByteArrayPaused;
                case imgIdxAborting: return imgByteArrayAborting;
                case imgIdxAborted: return imgByteArrayAborted;
                default: return new byte[0];
            }
        }
    }

    // Global function for UI components.
    public static class TOptQStatus_UI
    {
        #region OptQStatus

        /// <summary>
        /// Appends to the editor's existing Items without clearing them, so calling it twice on the
        /// same repository item lists each offered status twice.
        /// </summary>
        public static void InitOptStatusImageCombo(DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ImageComboBoxCtrl)
        {
            List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> li = GetOptStatusImageComboItemList();

            for (int i = 0; i < li.Count; i++)
            {
                ImageComboBoxCtrl.Items.Add(li[i]);
            }
        }

        /// <summary>
        /// Each defined status gets one of three outcomes. The five completed-style statuses get an
        /// item with image 9. The long middle list gets no item at all. Any other status takes the
        /// default branch and gets an item with image -1. Items are added in ascending numeric
        /// order of status, which is the order they appear in the drop-down.
        /// </summary>
        private static List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> GetOptStatusImageComboItemList()
        {
            List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> li
                = new List<DevExpress.XtraEditors.Controls.ImageComboBoxItem>();

            DevExpress.XtraEditors.Controls.ImageComboBoxItem item;
            
            TOptQStatus lsType;

            // These numbers are passed as each item's image index and are independent of the
            // imgIdx group constants in TOptQStatus_Image.
            int lWorkingIndex = -1;
            int lCompletedIndex = 9;

            // Loops from -1 up to and including the value count, so it assumes the status numbers
            // are contiguous from -1; values outside the enum are skipped.
            for (int i = -1; i <= Enum.GetValues(typeof(TOptQStatus)).Length; i++)
            {
                if (!Enum.IsDefined(typeof(TOptQStatus), i))
                    continue;

                // The cast is valid because IsDefined has just confirmed that i names a member.
                lsType = (TOptQStatus)i;

                switch (lsType)
                {
                    case TOptQStatus.CompletedAll:
                    case TOptQStatus.RtnCompletedJob:
                    case TOptQStatus.Completed:
                    case TOptQStatus.GroupCompletedAll:
                    case TOptQStatus.GroupRtnCompletedJob:  
                        {
                            // The item's value is the int i, not the enum lsType, so an edit value
                            // of the enum type would not equal it; for Completed the item is its
                            // text, its numeric value and image 9.
                            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TOptQStatus_ToString.Text(lsType), i, lCompletedIndex);
                       
                            li.Add(item);
                            break;
                        }            
                    case TOptQStatus.WaitForUserNoScan:
                    case TOptQStatus.Scanning:
                    case TOptQStatus.WaitForUserErrorAborted:
                    case TOptQStatus.Working:
                    case TOptQStatus.ScanAbort:
                    case TOptQStatus.ScanError:
                    case TOptQStatus.NoOptNeededNoScanedSQL:
                    case TOptQStatus.NoOptNeededAll:
                    case TOptQStatus.NoImprovement:
                    case TOptQStatus.NoOptNeededOptionFalse:
                    case TOptQStatus.WaitForOptOptionFalseNoBindVar:
                    case TOptQStatus.WaitForOptOptionFalse:
                    case TOptQStatus.WaitForOptNoBindVar:
                    case TOptQStatus.WaitForOpt:
                    case TOptQStatus.OptimizingOptionFalseNoBindVar:
                    case TOptQStatus.OptimizingOptionFalse:
                    case TOptQStatus.OptimizingNoBindVar:
                    case TOptQStatus.Optimizing:
                    case TOptQStatus.WaitForExeOptionFalseNoBindVar:
                    case TOptQStatus.WaitForExeOptionFalse:
                    case TOptQStatus.WaitForExeNoBindVar:
                    case TOptQStatus.NoAlernative:
                    case TOptQStatus.OptAbort:
                    case TOptQStatus.OptError:
                    case TOptQStatus.WaitForExe:
                    case TOptQStatus.Executing:
                    case TOptQStatus.ExeAbort:
                    case TOptQStatus.ExeError:
                    case TOptQStatus.CompletedWithNoImprovement:
                    case TOptQStatus.IgnoredByUser:
                    case TOptQStatus.WaitScanOnDispatcher:
                    case TOptQStatus.WaitOptimizationOnDispatcher:
                    case TOptQStatus.WaitExecutionOnDispatcher:
                    case TOptQStatus.SettingSQLSchema:
                    case TOptQStatus.CompletedWithNoImpExecritFalse:
                    case TOptQStatus.InvalidSQLNoOpt:
                    case TOptQStatus.PreparingSQL:
                    case TOptQStatus.ScanningPause:
                    case TOptQStatus.OptimizingPause:
                    case TOptQStatus.ExecutingPause:
                    case TOptQStatus.JobPause:
                    case TOptQStatus.WaitScanOnDispatcherPause:
                    case TOptQStatus.WaitOptimizationOnDispatcherPause:
                    case TOptQStatus.WaitExecutionOnDispatcherPause:
                    case TOptQStatus.WaitForScnToOptPause:
                    case TOptQStatus.WaitForOptToExePause:
                    case TOptQStatus.WaitForOptUserConfirm:
                    case TOptQStatus.WorkingNeedReviewSQL:
                    case TOptQStatus.CompletedWithNotOptimized:
                    case TOptQStatus.SQLCompletedWithNoImprovement:
                    case TOptQStatus.PauseNeedReviewSQL:
                    case TOptQStatus.WaitForOptPauseOptionFalseNoBindVar:
                    case TOptQStatus.WaitForOptPauseOptionFalse:
                    case TOptQStatus.WaitForOptPauseNoBindVar:
                    case TOptQStatus.OptimizingPauseOptionFalseNoBindVar:
                    case TOptQStatus.OptimizingPauseOptionFalse:
                    case TOptQStatus.OptimizingPauseNoBindVar:
                    case TOptQStatus.OptimizingPausingOptionFalseNoBindVar:
                    case TOptQStatus.OptimizingPausingOptionFalse:
                    case TOptQStatus.OptimizingPausingNoBindVar:
                    case TOptQStatus.JobPausing:
                    case TOptQStatus.GroupWaitForUserErrorAborted:
                    case TOptQStatus.GroupWorking:
                    case TOptQStatus.GroupNoImprovement:
                    case TOptQStatus.GroupCompletedWithNoImprovement:
                    case TOptQStatus.GroupWorkingNeedReviewJob:
                    case TOptQStatus.GroupCompletedWithNotOptimized:
                    case TOptQStatus.GroupPausing:
                    case TOptQStatus.GroupPause:
                    case TOptQStatus.GroupPauseNeedReviewJob:
                        // Statuses listed here are left out of the combo entirely, so a value
                        // equal to one of them has no item to supply its text or image.
                        break;
                    default:
                       {
                            // Any defined status named in neither list, for example a newly added
                            // one, lands here and is offered with image -1.
                            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TOptQStatus_ToString.Text(lsType), i, lWorkingIndex);
                     
                            li.Add(item);
                            break;
                        }
                }
            }

            return li;
        }

       #endregion
  
    }
}
