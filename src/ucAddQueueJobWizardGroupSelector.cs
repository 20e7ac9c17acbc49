/*
 * Wizard page that lets the user either create a new queue group (a name plus a comment) or pick
 * an existing group from a list. It relies on its parent form being a frmAddQueueJobWizard,
 * reading IsSetGroupList and _QueueGroups from it. While the group list is not yet loaded,
 * InitUIValue greys out the page. SetGroupList re-enables it and runs InitUI, which fills the list
 * with copies of the parent's groups, preselects a requested group and proposes an unused new
 * group name. The radio handlers keep the two choices exclusive, and the Get methods read the
 * final selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;


using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucAddQueueJobWizardGroupSelector : BaseXtraUserControl
    {
        /// <summary>
        /// GetQueueGroupID returns this marker when "create group" applies, and also when "choose
        /// group" is checked but no group is selected.
        /// </summary>
        private const string defaultQueueGroupID = "-1";
        private const string strEmptyString = "";
        private const int c_One = 1;

        /// <summary>
        /// Names of the loaded groups, appended by InitUI and read by SetNewGroupName to avoid
        /// proposing a name that already exists; nothing in this class clears it.
        /// </summary>
        List<string> lstGroupName = new List<string>();
        /// <summary>
        /// Backing field for CurrentModule, which also drives the group list's layout file name.
        /// </summary>
        private TOracleCommon.Layouts FCurrentModule;

        #region Constructor
        public ucAddQueueJobWizardGroupSelector()
        {
            InitializeComponent();
            // Only the two text editors take the custom font, as UseCustomFont shows; Dispose
            // removes this subscription.
            CustomFontUtil.Subscribe(Quest.Tuning.Common.Business.CustomFontUserType.TEXTBOX , this);
        } 
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes before the child components are disposed, so font changes stop reaching
            // this control.
            CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void UseCustomFont(Quest.Tuning.Common.Business.CustomFontUserType type, Font font)
        {
            // The font callback can arrive after disposal, so controls are only touched while the
            // control is alive.
            if (!this.IsDisposed)
            {
                this.edtNewGroup.Font = font;
                this.edtUserComment.Font = font;
            }
        }

        #region EnableUIComponent
        private void EnableUIComponent()
        {
            // Only "choose group" enables the existing-group list; any other state, including
            // neither radio checked, enables the new-name and comment fields instead.
            if (this.radChooseGroup.Checked)
            {
                this.edtNewGroup.Enabled = false;
                this.edtUserComment.Enabled = false;
                this.lblGroupName.Enabled = false;
                this.lblComments.Enabled = false;
                this.ucCommonGroupList1.Enabled = true;
                this.lblExistGroup.Enabled = true;
            }
            else
            {
                this.edtNewGroup.Enabled = true;
                this.edtUserComment.Enabled = true;
                this.lblGroupName.Enabled = true;
                this.lblComments.Enabled = true;
                this.ucCommonGroupList1.Enabled = false;
                this.lblExistGroup.Enabled = false;
            }
        }
        #endregion

        #region InitUIValue
        public void InitUIValue()
        {
            this.InitUIValue(null);
        }

        /// <summary>
        /// Casts ParentForm directly, so this control must be hosted in frmAddQueueJobWizard; any
        /// other parent throws InvalidCastException, and no parent throws NullReferenceException.
        /// </summary>
        public void InitUIValue(string SelectedQueueGroupIDInTree)
        {
            // While the parent has no group list yet, shows the loading text and disables and
            // greys every input; SetGroupList undoes this later.
            if (!((frmAddQueueJobWizard)ParentForm).IsSetGroupList)
            {
                this.ucCommonGroupList1.Groups = null;
                this.lblGettingGroupList.Text = rcQueueUI.LoadingBatchList;
                this.radCreateGroup.Enabled = false;
                this.radChooseGroup.Enabled = false;
                this.lblExistGroup.Enabled = false;
                this.ucCommonGroupList1.Enabled = false;
                this.edtNewGroup.Enabled = false;
                this.edtUserComment.Enabled = false;


                this.grpGroupInformation.ForeColor = SystemColors.GrayText;
                this.ucCommonGroupList1.TextColor = Color.Gray;
            }
            else
            {
                this.InitUI(SelectedQueueGroupIDInTree);
            }
        }
        #endregion

        #region GetQueueGroupName
        public string GetQueueGroupName()
        {
            string strGetGroupName = String.Empty;
            // The new-group name only counts when "create group" applies; choosing an existing
            // group, or a null edit value, yields an empty string.
            if (this.radChooseGroup.Checked|| this.edtNewGroup.EditValue == null)
            {
                strGetGroupName = strEmptyString;
            }
            else
            {
                strGetGroupName = this.edtNewGroup.EditValue.ToString();
            }
            return strGetGroupName;
        }
        #endregion

        #region GetQueueGroupID
        /// <summary>
        /// if user chooses createGroup , return defaultQueueGroupID = -1 
        /// </summary>
        public string GetQueueGroupID()
        {
            // For example, "choose" checked with a selected group whose GroupID is "42" returns
            // "42", but the same selection with a null GroupID returns an empty string, not "-1".
            if (this.radChooseGroup.Checked && this.ucCommonGroupList1.SelectedGroup != null)
            {
                if (this.ucCommonGroupList1.SelectedGroup.GroupID != null)
                {
                    return this.ucCommonGroupList1.SelectedGroup.GroupID;
                }
                else
                {
                    return strEmptyString;
                }
            }
            else
            {
                return defaultQueueGroupID;
            }
        }
        #endregion

        #region GetQueueGroupComment
        public string GetQueueGroupComment()
        {
            string strGetGroupComment = String.Empty;
            // As with the group name, the comment only applies when creating a new group.
            if (this.radChooseGroup.Checked || this.edtUserComment.Text == null)
            {
                strGetGroupComment = strEmptyString;
            }
            else
            {
                strGetGroupComment = this.edtUserComment.Text;
            }
            return strGetGroupComment;
        }
        #endregion

        #region radCreateGroup_CheckedChanged
        private void radCreateGroup_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios share RadioGroupIndex 0 in the designer; the explicit uncheck is skipped
            // while "choose group" is disabled, and the enable state is refreshed either way.
            if(this.radChooseGroup.Enabled == true && this.radCreateGroup.Checked == true)
            {
                this.radChooseGroup.Checked = false;
            }
            EnableUIComponent();
        }
        #endregion

        #region radChooseGroup_CheckedChanged
        private void radChooseGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radChooseGroup.Checked)
            {
                this.radCreateGroup.Checked = false;
            }
            EnableUIComponent();
        }
        #endregion

        #region SetGroupList
        /// <summary>
        /// The argument is cast to string, so anything other than a string or null throws
        /// InvalidCastException. "Choose group" is not enabled here; InitUI decides that from
        /// whether any groups exist.
        /// </summary>
        public void SetGroupList(object SelectedQueueGroupIDInTree)
        {
            this.lblGettingGroupList.Text = " ";
            this.radCreateGroup.Enabled = true;
            
            this.lblExistGroup.Enabled = true;
            this.edtNewGroup.Enabled = true;
            this.edtUserComment.Enabled = true;

            this.grpGroupInformation.ForeColor = SystemColors.ControlText;
            this.ucCommonGroupList1.TextColor = Color.Blue;

            InitUI((string)SelectedQueueGroupIDInTree);
        }
        #endregion

        #region InitUI
        /// <summary>
        /// Initialize UI
        /// </summary>
        private void InitUI(string SelectedQueueGroupIDInTree)
        {
            QueueGroups CloneQueueGroups = null;
            // Each parent group is copied through CloneWithoutJobs into a new QueueGroups
            // collection, and the list shows that collection rather than the parent's.
            if (((frmAddQueueJobWizard)this.ParentForm)._QueueGroups != null && ((frmAddQueueJobWizard)this.ParentForm)._QueueGroups.Count > 0)
            {
                CloneQueueGroups = new QueueGroups();
                for(int i = 0; i < ((frmAddQueueJobWizard)this.ParentForm)._QueueGroups.Count; i++)
                {
                    CloneQueueGroups.FGroupCollection.Add((QueueGroup)((frmAddQueueJobWizard)this.ParentForm)._QueueGroups[i].CloneWithoutJobs());
                    lstGroupName.Add(CloneQueueGroups.FGroupCollection[i].GroupName);
                }
                this.ucCommonGroupList1.Groups = CloneQueueGroups;
                
                // If an ID is given and matches a group, that group is set both as SelectedGroup
                // and as the lookup editor's value, and "choose group" is checked. If nothing
                // matches, the radio states stay as they were.
                if (SelectedQueueGroupIDInTree != null && SelectedQueueGroupIDInTree != String.Empty)
                {
                    for (int j = 0; j < this.ucCommonGroupList1.Groups.Count; j++)
                    {
                        if (SelectedQueueGroupIDInTree.Equals(CloneQueueGroups[j].GroupID))
                        {
                            this.ucCommonGroupList1.SelectedGroup = CloneQueueGroups[j];
                            this.ucCommonGroupList1.lkpGroupList.EditValue = CloneQueueGroups[j].GroupID;
                            this.radChooseGroup.Checked = true;
                            this.radCreateGroup.Checked = false;
                            break;
                        }
                    }
                }
            }
            // With no groups, "choose group" and the list stay disabled. In both branches a fresh
            // default name is proposed.
            if (CloneQueueGroups == null || CloneQueueGroups.Count <= 0)
            {
                this.radChooseGroup.Enabled = false;
                this.lblExistGroup.Enabled = false;
                this.ucCommonGroupList1.Enabled = false;

                SetNewGroupName();
            }
            else
            {
                this.radChooseGroup.Enabled = true;

                SetNewGroupName();
            }
        }
        #endregion

        #region SetNewGroupName
        /// <summary>
        /// Proposes the first NewBatchName number not already taken, trying 1 up to Count. For
        /// example, with names for 1 and 2 plus one unrelated name, Count is 3, numbers 1 and 2 are
        /// taken and 3 is used. With only names for 1 and 2, the loop finds none, so the fallback
        /// uses Count + 1 = 3. With no names at all, the default name is used.
        /// </summary>
        private void SetNewGroupName()
        {
            bool bSetValueResult = false;

            if (lstGroupName.Count == 0)
            {
                this.edtNewGroup.EditValue = rcQueueUI.Default_NewBatch;
                bSetValueResult = true;
            }
            else
            {
                for (int i = 0; i < lstGroupName.Count; i++)
                {
                    if (lstGroupName.IndexOf(string.Format(rcQueueUI.NewBatchName, (i + c_One).ToString())) < 0)
                    {
                        this.edtNewGroup.EditValue = string.Format(rcQueueUI.NewBatchName, (i + c_One).ToString());
                        bSetValueResult = true;
                        break;
                    }
                }
            }

            if (!bSetValueResult)
            {
                this.edtNewGroup.EditValue = string.Format(rcQueueUI.NewBatchName, (lstGroupName.Count + c_One).ToString());
            }
        }
        #endregion

        #region Layout properties
        [Browsable(true), Category("Layout"), Description("Save layout by the module name, except the module name is None.")]
        [DefaultValue(TOracleCommon.Layouts.None)]
        public TOracleCommon.Layouts CurrentModule
        {
            get
            {
                return this.FCurrentModule;
            }
            // Outside design mode, a module other than None names the layout file as module +
            // GroupList + "CommonGroupList.xml". None turns layout saving off and clears the file
            // name and resource manager.
            set
            {
                this.FCurrentModule = value;
                if (!this.DesignMode)
                {
                    if (this.FCurrentModule != TOracleCommon.Layouts.None)
                    {
                        ucCommonGroupList1.GroupListLayout.LayoutFileName = this.FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.GroupList.ToString() + "CommonGroupList.xml";
                    }
                    else
                    {
                        ucCommonGroupList1.GroupListLayout.UseLayout = false;
                        ucCommonGroupList1.GroupListLayout.LayoutFileName = string.Empty;
                        ucCommonGroupList1.GroupListLayout.LayoutResourceManager = null;
                    }
                }
            }
        }

        #endregion

        #region ResetDefaultLayout
        /// <summary>
        /// Deletes the saved layout file named the same way as in the CurrentModule setter, so both
        /// must build the name identically; returns the delete call's result.
        /// </summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.GroupList.ToString() + "CommonGroupList.xml");
        }
        #endregion
    }
}
