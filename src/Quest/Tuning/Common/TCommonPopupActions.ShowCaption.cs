using System.ComponentModel;

using DevExpress.XtraBars;

namespace Quest.Tuning.Common
{
    public static partial class TCommonPopupActions
    {
        /// <summary>
        /// Asked, for each bar item whose Tag holds one, before the show-caption toggle of its tool
        /// bars changes how the item's links are drawn; setting Cancel leaves the item to the handler.
        /// </summary>
        public delegate void BeforeChangeShowCaptionEventHandler(object sender, BarItemShowCaptionChangedEventArgs e);

        /// <summary>The item whose caption is about to be shown (IsShow) or hidden.</summary>
        public class BarItemShowCaptionChangedEventArgs : CancelEventArgs
        {
            public BarItemShowCaptionChangedEventArgs(BarItem aBarItem, bool aIsShow)
            {
                BarItem = aBarItem;
                IsShow = aIsShow;
            }

            public BarItem BarItem { get; private set; }

            public bool IsShow { get; private set; }
        }

        /// <summary>
        /// What a grid's common menu is about to save: the kind of document and the file. Setting
        /// Cancel stops the save.
        /// </summary>
        public class SaveEventArgs : CancelEventArgs
        {
            public SaveEventArgs(DocumentType aDocumentType, string aFileName)
            {
                DocumentType = aDocumentType;
                FileName = aFileName;
            }

            public DocumentType DocumentType { get; private set; }

            public string FileName { get; private set; }
        }
    }
}
