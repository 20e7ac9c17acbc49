namespace Quest.Tuning.Oracle.Queue {
    /// <summary>
    /// The texts of the queue's views (batch list, job list, SQL list): a strongly typed reader of
    /// rcQueueMidUI.resx.
    /// </summary>
    public class rcQueueMidUI {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal rcQueueMidUI() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.rcQueueMidUI", typeof(rcQueueMidUI).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Looks up the text "{0}Details: {1}".</summary>
        public static string ErrMsg_Detail {
            get {
                return ResourceManager.GetString("ErrMsg_Detail", resourceCulture);
            }
        }

        /// <summary>Looks up the text "Error message".</summary>
        public static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }

        /// <summary>Looks up the text "The job cannot be added to the batch because the batch is paused. Do you want to create a new batch for it?".</summary>
        public static string FailedToAddJobToThePausedBatchDoYouWantToCreateANewBatch {
            get {
                return ResourceManager.GetString("FailedToAddJobToThePausedBatchDoYouWantToCreateANewBatch", resourceCulture);
            }
        }

        /// <summary>Looks up the text "The job cannot be added to the batch because the batch is being paused. Do you want to create a new batch for it?".</summary>
        public static string FailedToAddJobToThePausingBatchDoYouWantToCreateANewBatch {
            get {
                return ResourceManager.GetString("FailedToAddJobToThePausingBatchDoYouWantToCreateANewBatch", resourceCulture);
            }
        }

        /// <summary>Looks up the text "Failed to clear the statement details: ".</summary>
        public static string FailedToClearXMLInQExplain {
            get {
                return ResourceManager.GetString("FailedToClearXMLInQExplain", resourceCulture);
            }
        }

        /// <summary>Looks up the text "{0} ({1}%)".</summary>
        public static string FormatStr_Pcent {
            get {
                return ResourceManager.GetString("FormatStr_Pcent", resourceCulture);
            }
        }

        /// <summary>Looks up the text "{0} ({1}%)".</summary>
        public static string FormatStr_Pcent2 {
            get {
                return ResourceManager.GetString("FormatStr_Pcent2", resourceCulture);
            }
        }

        /// <summary>Looks up the text "{0} ({1})".</summary>
        public static string FormatStr_Q {
            get {
                return ResourceManager.GetString("FormatStr_Q", resourceCulture);
            }
        }

        /// <summary>Looks up the text "N/A".</summary>
        public static string NA {
            get {
                return ResourceManager.GetString("NA", resourceCulture);
            }
        }

        /// <summary>Looks up the text "Status information".</summary>
        public static string StatusInformation {
            get {
                return ResourceManager.GetString("StatusInformation", resourceCulture);
            }
        }

        /// <summary>Looks up the text "Unknown".</summary>
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }

        /// <summary>Looks up the text "Batch {0}".</summary>
        public static string UnknownGroupName {
            get {
                return ResourceManager.GetString("UnknownGroupName", resourceCulture);
            }
        }

        /// <summary>Looks up the text "The source of this job is not available yet. Try again when the job has been scanned.".</summary>
        public static string ViewSourceIsNotReady {
            get {
                return ResourceManager.GetString("ViewSourceIsNotReady", resourceCulture);
            }
        }

        /// <summary>Looks up the description the queue shows on its "Create New Job" page.</summary>
        public static string QueueDesc_Text {
            get {
                return ResourceManager.GetString("QueueDesc_Text", resourceCulture);
            }
        }
    }
}
