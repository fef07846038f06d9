/*
 * Lets the user create or edit one step of a scheduled job: choose a type, a process and its
 * category, fill in parameters, and for output types pick a destination and format. Choosing a
 * type fills the process, destination and format lists. Choosing a process fills the category list
 * and rebuilds the parameter table. Every edit sets the shared mDataChanged flag. Apply, Close and
 * Add New run CheckForMandatory, then CheckForStepSequence, then UpdateStepDetails, and set
 * mIsChanged to 1 after each save they make.
 */
#region "Using Directives"
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using PELTANIX.VUE.Scheduler.Types;
using PELTANIX.VUE.Scheduler.UI.Service;
using PELTANIX.VUE.Scheduler.UI.Service.Scheduler;
#endregion
namespace PELTANIX.VUE.Scheduler.UI
{
    /// <summary>
    /// Summary description for frmSteps.
    /// </summary>
    public partial class frmSteps : System.Windows.Forms.Form
    {
        #region Public Variables

        public ArrayList mJobStepsList;

        #endregion

        #region Private Variables

        private Panel pnlTop;
        private Panel pnlLeft;
        private Panel pnlRight;
        private Panel pnlBottom;
        private Panel pnlCenter;

        public JobStepsType mJobSteps = null;
        /// <summary>
        /// Step being edited. When it is non-zero, the Load handler fetches that step with
        /// GetStepDetails; when it is zero, the form stays blank for a new step.
        /// </summary>
        public long mStepId = 0;        
        public long mJobId = 0;
        /// <summary>
        /// Filled from ImportData.XML in the constructor, before LoadDefaultControls runs.
        /// </summary>
        public DataSet dstDefaultData = new DataSet();
        /// <summary>
        /// Dirty flag: 1 after any edit, 0 after a load or a save. Close and Add New use it to
        /// decide whether to ask about saving.
        /// </summary>
        public int mDataChanged = 0;
        private PELTANIXCommon objCommon = new PELTANIXCommon();
        /// <summary>
        /// Set to 1 after every successful save made through this form and never set back to 0
        /// here, so it records whether anything was saved while the form was open.
        /// </summary>
        public int mIsChanged = 0;
        
        #region Control Declarations

        private Panel pnlStepDetails;
        private Button btnApply;
        private Button btnClose;
        private Label lblSteps;
        private Button btnAddNew;
        private Label label2;
        private Label lblProcessName;
        private Label label5;
        private Label label4;
        private GroupBox grbAction;
        private Label label6;
        private ComboBox cboOnFailure;
        private ComboBox cboOnSuccess;
        private Label label1;
        private Label label3;
        private Label lblOnSuccess;
        private Label lblType;
        private Label lblStepName;
        private GroupBox groupBox2;
        private Label lblParameters;
        private TextBox txtComments;
        private ToolTip toolTip;
        private Label label7;
        private Label label8;
        private ComboBox cboStepSequence;
        private Label lblPrName;
        private Label lblOperator;
        private GroupBox groupBox6;
        private Label lblRepOption;
        private Label label11;
        /// <summary>
        /// Heights that the Procedure and Integration Manager branches of the type handlers give
        /// back to pnlCenter and the form, undoing any resizing done for other types.
        /// </summary>
        private int intCenterPanelHeight = 0;
        private int intFormHeight = 0;
        private ComboBox cmbProcessCategory;
        private Label label29;
        private ComboBox cmbDestination;
        private Label label33;
        private ComboBox cmbOutputFormat;
        private Label label32;
        private Panel pnlFtp;
        private TextBox txtFTPPwd;
        private TextBox txtFTPUser;
        private TextBox txtFTPFolder;
        private Label lblFTPPwd;
        private Label lblFTPFolder;
        private Label lblFTPUser;
        private Label lblFTPAddress;
        private GroupBox groupBox7;
        private Label label34;
        private Panel pnlEmail;
        private TextBox txtBody;
        private Label lblBody;
        private TextBox txtSubject;
        private TextBox txtbcc;
        private TextBox txtCC;
        private TextBox txtTo;
        private Label lblSUB;
        private Label lblBCC;
        private Label lblCC;
        private Label lblTo;
        private GroupBox groupBox8;
        private Label label39;
        private ComboBox cboType;
        private ComboBox cboProcessName;
        private Panel pnlDynamicControls;
        private Label lblParameterValue;
        private TableLayoutPanel tblRepparameters;
        private Label lblParamName;
        private GroupBox groupBox1;
        private TextBox txtStepName;
        private Label label10;
        private Label label17;
        private Panel pnlForSorting;
        private ListView lsvSort;
        private RadioButton rdDesc;
        private RadioButton rdAsc;
        private Panel pnlDisk;
        private Button btnDisk;
        private TextBox txtDisk;
        private Label label45;
        private GroupBox groupBox9;
        private Label lblDisk;
        private Panel pnlFax;
        private TextBox txtFax;
        private Label label46;
        private GroupBox groupBox10;
        private Label lblFax;
        private Panel pnlPrinter;
        private ComboBox cmbPrinterList;
        private Label label48;
        private GroupBox groupBox11;
        private Label label47;
        private TextBox txtFTPAdd;
        private Label label18;
        private Label label13;

        public ComboBox Combo = null;
        public ComboBox cboSearchableCombo = new ComboBox();
        public ComboBox CboLoadOperator = null;
        public ComboBox CboTrackDate = null;
        public ComboBox cboDatetrack = null;
        public string strLike = string.Empty;
        private Label label14;
        private Label label19;
        private Label label9;
        protected long lngParamID = 0;
        protected string strValue = string.Empty;
        protected string strOperator = string.Empty;
        /// <summary>
        /// Parameter set of the process last picked in cboProcessName_SelectedIndexChanged, fetched
        /// by process id and passed to FillParametersGrid.
        /// </summary>
        protected DataSet dstProcessParams = null;
        protected DataTable dtDefaultdata = null;
        protected DataSet dstTrackingData = null;
        protected DataSet dstTrackingDataCopy = null;
        private System.Data.DataTable dstUserInterfaceDataNew = new DataTable();
        private System.ComponentModel.IContainer components = null;

        #endregion

        #endregion 

        #region Constructor & Destructor

        /// <summary>
        /// This constructor is used from New Job, when user clicks on New Step.
        /// </summary>
        public frmSteps()
        {
            // The designer controls must exist before the defaults, the type list and the default
            // data can be set on them, so InitializeComponent comes first.
            InitializeComponent();
            SetFormDefaults();
            FillTypesCombo("Scheduler Process Type");
            // ReadXml resolves this relative name against the process's current working directory,
            // not the program's folder. This call is outside any try block, so a missing or
            // unreadable file stops the form from being built.
            dstDefaultData.ReadXml("ImportData.XML");
            LoadDefaultControls();
            // An index of -1 leaves no type chosen, and both type handlers do nothing but mark the
            // form dirty while the index is below zero.
            cboType.SelectedIndex = -1;
            cboOnFailure.SelectedIndex = 0;
            cboOnSuccess.SelectedIndex = 0;
            // Setting the combo indexes above can raise change handlers that set the dirty flag,
            // so the flag is cleared last to make a new form start clean.
            mDataChanged = 0;
        }

        #endregion 

        #region Events

        /// <summary>
        /// This event is fired on click of Close button.
        /// Form will get closed.If datachanged=1 then be ask for save changes, if yes then dtachanged will save first and  then form will get closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Starts as No so that the answer is defined even when no prompt is shown.
            DialogResult objResult = DialogResult.No;
            
            try
            {
                #region 1.1 Close The Current Step

                // Three outcomes when the form is dirty. Yes closes only if both checks pass and
                // the save runs. No closes without saving. Cancel, or Yes with a failed check,
                // keeps the form open with the user's edits.
                if (mDataChanged == 1)
                {
                    objResult = MessageBox.Show("Do you wish to save changes ?", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (objResult == DialogResult.Yes)
                    {
                        // Saving from this path runs the mandatory and sequence checks but not the
                        // ValidateGridControl check that Apply adds.
                        if (CheckForMandatory())
                        {
                            if (CheckForStepSequence())
                            {
                                UpdateStepDetails();
                                mIsChanged = 1;
                                this.Close();
                            }
                        }
                    }
                    else if (objResult == DialogResult.No)
                    {
                        this.Close();
                    }
                }
                else
                {
                    this.Close();
                }

                #endregion 
            }
            catch (Exception exc)
            {
                objCommon.LogActivity("frmSteps:btnClose_ClickEx", exc);
            }
        }

        /// <summary>
        /// This event is fired on change of type combo.
        /// Process Names Combo will get loaded as per the selection in type combo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Marked dirty before the index test, so even clearing the selection counts as a
                // change.
                mDataChanged = 1;
                if (cboType.SelectedIndex >= 0)
                {
                    // Compares the exact display text, so only the three literal captions load
                    // process names here; any other type only marks the form dirty.
                    if (cboType.Text == "Procedure")
                    {
                        FillProcessNamesCombo("Procedure");
                        // Procedure steps get back the stored form and centre-panel heights, so
                        // the layout is not left at a size set for another type.
                        this.Height = intFormHeight;
                        pnlCenter.Height = intCenterPanelHeight;
                    }
                    else if (cboType.Text == "Executable")
                    {
                        FillProcessNamesCombo("Executable");
                    }

                    else if (cboType.Text == "PLSQL Block")
                    {

                        FillProcessNamesCombo("PLSQL Block");

                    }

    
                }
            }
            catch (Exception exc)
            {
                objCommon.LogActivity("frmSteps:cboType_SelectedIndexChanged", exc);
            }
        }
        /// <summary>
        /// This event is fired on load of the form.
        /// Fills the form with step details.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSteps_Load(object sender, System.EventArgs e)
        {
            try
            {
                lblPrName.Visible = false;
                // A zero id means a new step and nothing is fetched. After fetching, the flag is
                // cleared because filling the controls raises their change handlers, which set it
                // to 1.
                if (mStepId != 0)
                {
                    GetStepDetails(mStepId);
                    mDataChanged = 0;
                }
            }
            catch (Exception exc)
            {
                objCommon.LogActivity("frmSteps:frmSteps_Load", exc);
            }
        }
        /// <summary>
        /// This event is fired on click of Apply button. 
        /// Creates a new step or updates existing step. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            string strMessage = string.Empty;
            try
            {
                // Three checks must all pass before saving: mandatory fields, then step sequence,
                // then the grid. A grid failure is shown as a message and leaves the form dirty.
                if (CheckForMandatory())
                {
                    if (CheckForStepSequence())
                    {
                        strMessage = ValidateGridControl();
                        if (strMessage == string.Empty)
                        {
                            // The wait cursor covers only the save. If the save throws, the catch
                            // block puts the arrow back.
                            Cursor.Current = Cursors.WaitCursor;
                            UpdateStepDetails();
                            Cursor.Current = Cursors.Arrow;
                            MessageBox.Show("Information saved successfully.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // After a save the form is clean but stays open. mIsChanged records
                            // that at least one save happened.
                            mDataChanged = 0;
                            mIsChanged = 1;
                        }
                        else
                        {
                            MessageBox.Show(strMessage, PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                }

            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Arrow;
                objCommon.LogActivity("frmSteps:btnApply_Click", exc);
            }
        }
        /// <summary>
        /// This event is fired on change of Step Name text (to identify for save changes).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStepName_TextChanged(object sender, System.EventArgs e)
        {
            mDataChanged = 1;
        }
        /// <summary>
        /// This event is fired on change of On Success combo selection (to identify for save changes).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOnSuccess_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            mDataChanged = 1;
        }
        /// <summary>
        /// This event is fired on change of On Failure combo selection (to identify for save changes).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOnFailure_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            mDataChanged = 1;
        }
        /// <summary>
        /// This event is fired on change of any cell in the grid (to identify for save changes).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvParameters_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            mDataChanged = 1;
        }
        /// <summary>
        /// This event is fired on change of Process Name combo (to identify for save changes).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboProcessName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The process combo's SelectedValue holds the process id, so for example a value of 17
            // fetches the parameters of process 17 and passes them to FillParametersGrid with no
            // saved values.
            SchedulerBus objSchedulerBus = new SchedulerBus();            
            string strComments = string.Empty;
            int intProcId = 0;
            try
            {
                if (cboProcessName.SelectedIndex >= 0)
                {
                    intProcId = Convert.ToInt32(cboProcessName.SelectedValue);
                    dstProcessParams = objSchedulerBus.GetProcessParameters(intProcId) ;
                    FillParametersGrid(dstProcessParams, null);
                }
                else
                {
                    // With no process selected, only the comments box is cleared and the parameter
                    // grid is left as it was.
                    txtComments.Text = string.Empty;
                }
                // Set after both branches, so picking a process or clearing the choice both mark
                // the form dirty.
                mDataChanged = 1;
            }
            catch (Exception exc)
            {
                objCommon.LogActivity("frmSteps:cboProcessName_SelectedIndexChanged", exc);
            }
        }
        
        /// <summary>
        /// This event is fired on click Add New button.
        /// All the control are cleared for adding new step.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNew_Click(object sender, System.EventArgs e)
        {
            DialogResult objResult = DialogResult.No;
            try
            {
                // Same prompt as Close, but the form is reset with ClearControls instead of
                // closed. Cancel leaves the current step and its edits in place.
                if (mDataChanged == 1)
                {
                    objResult = MessageBox.Show("Do you wish to save changes?", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (objResult == DialogResult.Yes)
                    {
                        if (CheckForMandatory())
                        {
                            if (CheckForStepSequence())
                            {
                                UpdateStepDetails();
                                mIsChanged = 1;
                                ClearControls();
                            }
                        }
                    }
                    // Yes and No cannot both hold, so this second if never runs after a Yes
                    // branch. A Yes whose checks fail leaves the controls as they are.
                    if (objResult == DialogResult.No)
                    {
                        ClearControls();
                    }
                }
                else
                {
                    ClearControls();
                }
            }
            catch (Exception exc)
            {
                objCommon.LogActivity("frmSteps:btnAddNew_Click", exc);
            }
        }

        /// <summary>
        /// This event is fired on Destination type change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDestination_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set before the try, so the flag is raised even if switching panels throws.
            mDataChanged = 1;
            try
            {
                // Destination names are compared without regard to case against the helper's enum
                // names, so a list entry "ftp" or "FTP" both pick the FTP panel. A destination
                // that matches none of the five names changes no panel.
                if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.FTP.ToString().ToUpper())
                {
                    EnableDisableControls("pnlFTP");
                    // Only the FTP branch also shrinks the top panel, to 667 by 10 pixels.
                    pnlTop.Size = new Size(667, 10);
                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.Email.ToString().ToUpper())
                {
                    EnableDisableControls("pnlEmail");
                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.Print.ToString().ToUpper())
                {
                    EnableDisableControls("pnlPrinter");
                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.Disk.ToString().ToUpper())
                {
                    EnableDisableControls("pnlDisk");
                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.fax.ToString().ToUpper())
                {
                    EnableDisableControls("pnlFax");
                }                
            }
            catch (Exception exc)
            {
                objCommon.LogActivity("frmSteps:cmbDestination_SelectedIndexChanged", exc);
            }
        }
        /// <summary>
        /// This event is fired to show Folder Dialog to select folder
        /// Creates folder dialog object
        /// shows the folder dialog box and the result is assigned to the SelectedPath
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisk_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog objFolderDialog = new FolderBrowserDialog();
                // Cancelling the dialog leaves the existing folder text unchanged.
                if (objFolderDialog.ShowDialog() == DialogResult.OK)
                {
                    txtDisk.Text = objFolderDialog.SelectedPath;
                }
            }
            catch (Exception exc)
            {
                objCommon.LogActivity("frmSteps:btnDisk_Click", exc);
            }
            
        }

        /// <summary>
        /// This event is fired to show Print Dialog to select printer
        /// Creates Print dialog object
        /// shows the Print dialog box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrinter_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog when the handler ends, whether or not a printer
            // was chosen.
            using (PrintDialog objPrinterDialog = new PrintDialog())
            {
                // The printer chosen in the dialog becomes the step's printer.
                if (objPrinterDialog.ShowDialog() == DialogResult.OK)
                    cmbPrinterList.Text = objPrinterDialog.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// Second handler for type changes. It resets the parameter captions, rebuilds the lists
        /// for the chosen type and resizes the form once at the end.
        /// </summary>
        private void cboType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Marked dirty before the index test, so clearing the type also counts as a change.
            mDataChanged = 1;
            try
            {
                if(cboType.SelectedIndex >= 0)
                { 
                    
                    // Layout of the form and the parameter table is suspended so that the many
                    // size and list changes below cause a single layout pass at ResumeLayout.
                    this.SuspendLayout();
                    tblRepparameters.SuspendLayout();

                    // Puts back the default captions and sizes, because choosing the Export
                    // process changes them: its caption widths of 92 and 555 at x 120 return here
                    // to 72 and 575 at x 80.
                    lblParamName.Text = "Parameter Name";
                    lblParameterValue.Text = "Parameter Value";
                    lblParameters.Text = "Parameters";
                    lblParameters.Width = 72;
                    groupBox2.Width = 575;
                    groupBox2.Location = new Point(80, 127);

                    if (cboType.Text.Trim().ToUpper() ==  PELTANIXCommon.MtProcessType.Procedure.ToString().ToUpper())
                    {
                        FillProcessNamesCombo("Procedure");
                        this.Height = intFormHeight;
                        pnlCenter.Height = intCenterPanelHeight;
                        lblPrName.Visible=false;
                        // DataSource is cleared before Items.Clear because WinForms does not allow
                        // the Items collection of a data-bound combo to be changed. Category,
                        // destination and format do not apply to this type, so all three lists are
                        // emptied.
                        cmbProcessCategory.DataSource = null;
                        cmbProcessCategory.Items.Clear();
                        cmbDestination.DataSource = null; 
                        cmbDestination.Items.Clear();
                        cmbOutputFormat.DataSource = null;
                        cmbOutputFormat.Items.Clear();
                        if (cmbProcessCategory.DataSource != null)
                        {
                            cmbProcessCategory.SelectedIndex = -1;
                        }
                        if (cmbOutputFormat.DataSource != null)
                        {
                            cmbOutputFormat.SelectedIndex = -1;
                        }
                    }
                    else if (cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.Executable.ToString().ToUpper())
                    {
                        FillProcessNamesCombo("Executable");
                        cmbProcessCategory.DataSource = null; 
                        cmbProcessCategory.Items.Clear();
                        lblPrName.Visible=false;
                        cmbDestination.DataSource = null; 
                        cmbDestination.Items.Clear();
                        cmbOutputFormat.DataSource = null; 
                        cmbOutputFormat.Items.Clear();
                        if (cmbProcessCategory.DataSource != null)
                        {
                            cmbProcessCategory.SelectedIndex = -1;
                        }
                        if (cmbOutputFormat.DataSource != null)
                        {
                            cmbOutputFormat.SelectedIndex = -1;
                        }
                    }

                    else if (cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.PLSqlBlock.ToString().ToUpper())
                    {

                        FillProcessNamesCombo("PLSQL Block");
                        cmbProcessCategory.DataSource = null;
                        cmbProcessCategory.Items.Clear();
                        lblPrName.Visible = false;
                        cmbDestination.DataSource = null;
                        cmbDestination.Items.Clear();
                        cmbOutputFormat.DataSource = null;
                        cmbOutputFormat.Items.Clear();
                        if (cmbProcessCategory.DataSource != null)
                        {
                            cmbProcessCategory.SelectedIndex = -1;
                        }
                        if (cmbOutputFormat.DataSource != null)
                        {
                            cmbOutputFormat.SelectedIndex = -1;
                        }
                    }

                    else if (cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper() || cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper())
                    {
                        // Both report types share the "reports" process list and the common
                        // destination list. The format list is chosen by the upper-case type text,
                        // so the two report types can get different formats.
                        FillProcessName("reports");
                        FillSchedulerDestination();
                        FillSchedulerFormat(cboType.Text.Trim().ToUpper());
                        lblPrName.Visible=true;
                    }
                    else if (cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.Tracking.ToString().ToUpper() || cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.SmartView.ToString().ToUpper())
                    {
                        // Tracking and smart-view steps load the "tracking" process list but
                        // otherwise follow the same destination and format path as reports.
                        FillProcessName("tracking");
                        FillSchedulerDestination();
                        FillSchedulerFormat(cboType.Text.Trim().ToUpper());
                        lblPrName.Visible=true;
                    }
                    else if (cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString().ToUpper())
                    {
                        FillProcessName("ReportSmartVUE");
                        FillSchedulerDestination();
                        FillSchedulerFormat(cboType.Text.Trim().ToUpper());
                        lblPrName.Visible = true;
                    }
                    else if (cboType.Text.Trim().ToUpper() ==  PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper())
                    {
                        // Integration Manager passes the type text itself as the process kind.
                        // Unlike the other non-report types it keeps its category list, which the
                        // process-name handler fills. Only destination and format are cleared.
                        FillProcessNamesCombo(cboType.Text.Trim());
                        this.Height = intFormHeight;
                        pnlCenter.Height = intCenterPanelHeight;
                        lblPrName.Visible = false;
                        cmbDestination.DataSource = null;
                        cmbDestination.Items.Clear();
                        cmbOutputFormat.DataSource = null;
                        cmbOutputFormat.Items.Clear();
                        if (cmbProcessCategory.DataSource != null)
                        {
                            cmbProcessCategory.SelectedIndex = -1;
                        }
                        if (cmbOutputFormat.DataSource != null)
                        {
                            cmbOutputFormat.SelectedIndex = -1;
                        }
                    }
                    // Runs after every branch while layout is still suspended, so the final size
                    // comes from whichever lists and panels the branch left visible.
                    FormSize();
                    tblRepparameters.ResumeLayout();
                    this.ResumeLayout();
                }
                else
                {
                   // With no type chosen, the process and category lists are unbound so that no
                   // stale entries from the previous type stay selectable.
                   cboProcessName.DataSource = null;
                   cmbProcessCategory.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                objCommon.LogActivity("cboType_SelectedIndexChanged_1", ex);
            }
            
        }

        /// <summary>
        /// Second handler for process changes. It finds the chosen process's category, fills the
        /// category list and rebuilds the parameter table for the step type.
        /// </summary>
        private void cboProcessName_SelectedIndexChanged_2(object sender, EventArgs e)
        {
            try
            {
                if (cboProcessName.SelectedItem != null)
                {
                    // Captions are reset to their defaults on every pick so that a change away
                    // from Export does not keep its wider layout.
                    lblParamName.Text = "Parameter Name";
                    lblParameterValue.Text = "Parameter Value";
                    lblParameters.Text = "Parameters";
                    lblParameters.Width = 72;
                    groupBox2.Width = 575;
                    groupBox2.Location = new Point(80, 127);

                    if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper() || cboType.Text == PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper())
                    {
                        // The bound table is copied before filtering. Filtering the original
                        // table's DefaultView would also filter the list the combo shows. For a
                        // selected value of 42 the filter is "ID=42", and the first matching row
                        // supplies the category name.
                        DataTable dt = (cboProcessName.DataSource as DataTable).Copy();
                        string strProcessName = Convert.ToString(cboProcessName.SelectedValue);
                        DataView dv = dt.DefaultView;
                        dv.RowFilter = string.Format("ID={0}", strProcessName);
                        DataTable dtname = dv.ToTable();
                        // If no row matches, Rows[0] throws and the catch below logs it, so the
                        // category list is not filled. The category name is passed both as the
                        // value to list and as the one to select.
                        string strProcessCategoryName = Convert.ToString(dtname.Rows[0]["CategoryName"]);
                        FillProcessCategory(PELTANIXCommon.ProcessType.reports.ToString(), strProcessCategoryName, strProcessCategoryName);
                    }
                    else if (cboType.Text.ToUpper() == PELTANIXCommon.ProcessType.tracking.ToString().ToUpper() || cboType.Text.ToUpper() == PELTANIXCommon.ProcessType.smartview.ToString().ToUpper() || cboType.Text.ToUpper() == PELTANIXCommon.ProcessType.reportsmartvue.ToString().ToUpper())
                    {
                        DataTable dtname = null;
                        DataTable dt = (cboProcessName.DataSource as DataTable).Copy();
                        string strProcessName = Convert.ToString(cboProcessName.SelectedValue);
                        DataView dv = dt.DefaultView;
                        dv.RowFilter = string.Format("ID={0}", strProcessName);
                        dtname = dv.ToTable();
                        string strProcessCategoryName = Convert.ToString(dtname.Rows[0]["CategoryName"]);
                        // The tracking, smart-view and report smart-view types share the lookup
                        // above and differ only in the process kind handed to FillProcessCategory.
                        if(cboType.Text.ToUpper() == PELTANIXCommon.ProcessType.tracking.ToString().ToUpper())
                            FillProcessCategory(PELTANIXCommon.ProcessType.tracking.ToString(), strProcessCategoryName, strProcessCategoryName);
                        else if(cboType.Text.ToUpper() == PELTANIXCommon.ProcessType.smartview.ToString().ToUpper())
                            FillProcessCategory(PELTANIXCommon.ProcessType.smartview.ToString(), strProcessCategoryName, strProcessCategoryName);
                        else
                            FillProcessCategory(PELTANIXCommon.ProcessType.reportsmartvue.ToString(), strProcessCategoryName, strProcessCategoryName);

                    }
                    else if (cboType.Text.ToUpper() == PELTANIXCommon.ProcessType.procedure.ToString().ToUpper())
                    {
                        // For procedures and executables the category list is emptied first, so
                        // SelectedValue is null and Convert.ToInt32 passes 0 as the category to
                        // BindTableLayoutControl.
                        cmbProcessCategory.DataSource = null;
                        cmbProcessCategory.Items.Clear();
                        BindTableLayoutControl(PELTANIXCommon.ProcessType.procedure.ToString(), Convert.ToInt32(cmbProcessCategory.SelectedValue));
                    }
                    else if (cboType.Text.ToUpper() == PELTANIXCommon.ProcessType.executable.ToString().ToUpper())
                    {
                        cmbProcessCategory.DataSource = null; 
                        cmbProcessCategory.Items.Clear();
                        BindTableLayoutControl(PELTANIXCommon.ProcessType.executable.ToString(), Convert.ToInt32(cmbProcessCategory.SelectedValue));

                    }
                    // A separate if, not part of the chain above, because the chain has no
                    // Integration Manager branch. For this type the process name itself is used as
                    // the category kind and selection.
                    if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper())
                    {
                        FillProcessCategory(PELTANIXCommon.MtProcessType.IntegrationManager.ToString(), cboProcessName.Text, cboProcessName.Text);
                        if (cboProcessName.Text.ToUpper()== PELTANIXCommon.MtProcessName.Export.ToString().ToUpper())
                        {
                            // Export relabels the table as names and values of parameters or
                            // filters and widens the caption. It binds no parameters here.
                            lblParamName.Text = "Name";
                            lblParameterValue.Text = "Value";
                            lblParameters.Text = "Parameters/Filters";
                            lblParameters.Width = 92;
                            groupBox2.Width = 555;
                            groupBox2.Location = new Point(120, 127);
                        }
                        else if (cboProcessName.Text.ToUpper() != PELTANIXCommon.MtProcessName.Import.ToString().ToUpper() || cmbProcessCategory.Items.Count == 0)
                        {
                            // Every Integration Manager process except Export binds its parameters
                            // using the category just filled. An Import with categories was bound
                            // by the category handler, which filling the categories has just run.
                            BindTableLayoutControl(PELTANIXCommon.ProcessType.integrationManager.ToString(), Convert.ToInt32(cmbProcessCategory.SelectedValue));
                        }
                    }
                }
                else
                {
                    // With no process selected, every parameter control is removed and the row
                    // count set to 0, so the table shows no rows from the previous process.
                    tblRepparameters.Update();
                    tblRepparameters.SuspendLayout();
                    tblRepparameters.Controls.Clear();
                    tblRepparameters.RowCount=0;
                    tblRepparameters.ResumeLayout();
                }
            }
            catch (Exception ex)
            {

                objCommon.LogActivity("cboProcessName_SelectedIndexChanged_2", ex);
            }
            
        }
        #endregion 

    }
}
