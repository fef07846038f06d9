using PELTANIX.VUE.Scheduler.Types;
namespace PELTANIX.VUE.Scheduler.UI {

    public partial class frmSteps : System.Windows.Forms.Form {

    #region  Sorting

        /// <summary>
        /// This function creates the Single Column Layout Without Groups.
        /// </summary>
        private void CreateSingleColumnLayOutWithoutGroups(System.Windows.Forms.TableLayoutPanel tpnlEntity, System.Data.DataTable dtTableField, System.Data.DataTable dtTableFieldProperty, int intSubCategoryLayoutID) {

            System.Windows.Forms.Label lbl;

            // Fetches the Fields from the dataTable.
            string strFilter = string.Format("SUBCATEGORYLAYOUTID={0} AND PARENTCONTROLID IS NULL", intSubCategoryLayoutID);
            string strSortOn = "ROWNO,COLUMNNO ASC";
            System.Collections.Generic.List<System.Data.DataRow> lstRows = new System.Collections.Generic.List<System.Data.DataRow>(dtTableField.Select(strFilter, strSortOn));
            int intRowCount = lstRows.Count;
            int intCounter = 0;
            int intRowPosition = 0;
            int intColPosition = 0;

            if (tpnlEntity != null && tpnlEntity.RowCount > 0) {
                intRowPosition = tpnlEntity.RowCount;
            }
            tpnlEntity.RowCount += intRowCount;

            if (tpnlEntity.RowCount > 0) {
                if (this.cboProcessName.Text.ToUpper().Equals(PELTANIXCommon.MtProcessName.Export.ToString().ToUpper())) {
                    System.Windows.Forms.Label lblNote = new System.Windows.Forms.Label();
                    lblNote.Text = "* If filters are not provided here,by default base filters defined for this integration are applicable.";
                    lblNote.ForeColor = System.Drawing.Color.Red;
                    lblNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
                    lblNote.AutoSize = false;
                    lblNote.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.pnlForSorting.Controls.Add(lblNote);
                    this.pnlForSorting.Visible = true;
                    this.pnlForSorting.AutoSize = true;
                    this.lsvSort.Visible = false;
                    this.rdAsc.Visible = false;
                    this.rdDesc.Visible = false;
                }
                else {
                    this.pnlForSorting.Visible = false;
                }
            }
            System.Collections.Generic.List<System.Data.DataRow> lstRowsField;

            // This foreach loop will create the controls.
            foreach (System.Data.DataRow drArow in lstRows) {
                intColPosition = 0;
                lstRowsField = null;

                // Gets the Field Properties.
                if (dtTableFieldProperty != null && dtTableFieldProperty.Rows != null && dtTableFieldProperty.Rows.Count > 0) {
                    strFilter = string.Format("TABLEFIELDID={0}", drArow["TABLEFIELDID"].ToString().Trim());
                    System.Data.DataRow[] dr = dtTableFieldProperty.Select(strFilter);
                    if (dr != null && dr.Length > 0) {
                        lstRowsField = new System.Collections.Generic.List<System.Data.DataRow>(dr);
                    }
                }

                // This will something like First Name etc. inside the Field Box.
                object objTemp = drArow["ISLABELASSOCIATED"];
                bool isLabelAssociated = objTemp != System.Convert.DBNull && objTemp != null && System.Convert.ToInt16(objTemp) == 1;
                if (isLabelAssociated) { // If the label is supposed to be displayed.
                    lbl = new System.Windows.Forms.Label();
                    lbl.Text = drArow["DISPLAYTEXT"].ToString().Trim();
                    lbl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top;
                    lbl.AutoSize = true;
                    if (drArow["ISREQUIRED"] != System.Convert.DBNull && drArow["ISREQUIRED"] != null) {
                        int intIsRequired = System.Convert.ToInt32(drArow["ISREQUIRED"]);
                        if (intIsRequired == 1) {
                            lbl.ForeColor = System.Drawing.Color.Red;
                        }
                    }

                    tpnlEntity.Controls.Add(lbl, intColPosition, intRowPosition);
                    intColPosition += 1;
                }
                // Checking whether the field is a RadioTextBox, DatePicker, UltraCalendarControl or ListDataValuesType.
                string strTabDataType = drArow["DATATYPEDESCRIPTION"].ToString().Trim().ToLower();
                string strFieldDataType = drArow["DISPLAYTYPENAME"].ToString().Trim().ToLower();

                if ((strTabDataType == PELTANIXCommon.TRK_DataType.DateTime.ToString().ToLower()) && ((strFieldDataType == "ultracalendartextbox" || strFieldDataType == "ultracalendarcombo" ||
                    strFieldDataType == "datepicker" || strFieldDataType == "customcalendar"
                    ))) {
                    CboTrackDate = new System.Windows.Forms.ComboBox();
                    CboTrackDate.SelectedIndexChanged -= this.CboTrackDate_SelectedIndexChanged;
                    CboTrackDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    CboTrackDate.Items.Add("=");
                    CboTrackDate.Items.Add("<>");
                    CboTrackDate.Items.Add("<=");
                    CboTrackDate.Items.Add(">=");
                    CboTrackDate.Items.Add("Between");
                    CboTrackDate.Items.Add(PELTANIXCommon.DateRange.Custom.ToString());
                    CboTrackDate.Items.Add(PELTANIXCommon.DateRange.CustomReference.ToString());
                    CboTrackDate.SelectedIndex = 1;
                    System.Windows.Forms.TableLayoutPanelCellPosition operatorPosition = new System.Windows.Forms.TableLayoutPanelCellPosition(1, intRowPosition);
                    CboTrackDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    tpnlEntity.SetCellPosition(CboTrackDate, operatorPosition);
                    tpnlEntity.Controls.Add(CboTrackDate);
                    CboTrackDate.SelectedIndexChanged += this.CboTrackDate_SelectedIndexChanged;
                }
                else {
                    System.Windows.Forms.Label operatorLabel = new System.Windows.Forms.Label();
                    if (drArow["OperatorDescription"].ToString() != string.Empty) {
                        operatorLabel.Text = drArow["OperatorDescription"].ToString();
                    }
                    else {
                        operatorLabel.Text = "Equal To";
                    }
                    operatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    operatorLabel.Tag = drArow["DESCRIPTION"] == System.Convert.DBNull ? string.Empty : drArow["DESCRIPTION"].ToString().Trim();
                    System.Windows.Forms.TableLayoutPanelCellPosition coordinates = new System.Windows.Forms.TableLayoutPanelCellPosition(1, intRowPosition);
                    tpnlEntity.SetCellPosition(operatorLabel, coordinates);
                    tpnlEntity.Controls.Add(operatorLabel);
                }
                // This function creates the control.
                System.Windows.Forms.Control ctrl = this.CreateControl(drArow, lstRowsField);

                if (ctrl != null) {
                    tpnlEntity.Controls.Add(ctrl, 2, intRowPosition);
                    ctrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
                    ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
                }
                if (!isLabelAssociated && ctrl != null) {
                    tpnlEntity.SetColumnSpan(ctrl, 2);
                }
                // Following lines are to add the hidden TABLEFIELDID for references.

                System.Windows.Forms.Label lblTableFieldID = new System.Windows.Forms.Label();
                lblTableFieldID.Visible = false;
                lblTableFieldID.Text = System.Convert.ToString(drArow["TABLEFIELDID"]);
                lblTableFieldID.Name = "lbl" + System.Convert.ToString(drArow["TABLEFIELDID"]);

                System.Windows.Forms.TableLayoutPanelCellPosition objCellPosition = new System.Windows.Forms.TableLayoutPanelCellPosition(3, intRowPosition);
                tpnlEntity.SetCellPosition(lblTableFieldID, objCellPosition);
                tpnlEntity.Controls.Add(lblTableFieldID);
                intRowPosition += 1;
            }
        }
    #endregion
    #region  XML
        public System.Xml.XmlDocument GetListSource() {
            try {
                System.Xml.XmlDocument objXmlDoc = new System.Xml.XmlDocument();
                objXmlDoc.LoadXml("<ROOT><TRACKING><LIST><LISTID></LISTID><LISTNAME></LISTNAME></LIST></TRACKING></ROOT>");
                return objXmlDoc;
            }
            catch (System.Exception ex) {
                throw ex;
            }
        }
    #endregion


        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.pnlStepDetails = new System.Windows.Forms.Panel();
            this.pnlDynamicControls = new System.Windows.Forms.Panel();
            this.pnlForSorting = new System.Windows.Forms.Panel();
            this.pnlEmail = new System.Windows.Forms.Panel();
            this.pnlFtp = new System.Windows.Forms.Panel();
            this.pnlDisk = new System.Windows.Forms.Panel();
            this.pnlFax = new System.Windows.Forms.Panel();
            this.pnlPrinter = new System.Windows.Forms.Panel();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnDisk = new System.Windows.Forms.Button();
            this.grbAction = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.cboProcessName = new System.Windows.Forms.ComboBox();
            this.cmbProcessCategory = new System.Windows.Forms.ComboBox();
            this.cboOnSuccess = new System.Windows.Forms.ComboBox();
            this.cboOnFailure = new System.Windows.Forms.ComboBox();
            this.cboStepSequence = new System.Windows.Forms.ComboBox();
            this.cmbOutputFormat = new System.Windows.Forms.ComboBox();
            this.cmbDestination = new System.Windows.Forms.ComboBox();
            this.cmbPrinterList = new System.Windows.Forms.ComboBox();
            this.txtStepName = new System.Windows.Forms.TextBox();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtCC = new System.Windows.Forms.TextBox();
            this.txtbcc = new System.Windows.Forms.TextBox();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.txtFTPAdd = new System.Windows.Forms.TextBox();
            this.txtFTPFolder = new System.Windows.Forms.TextBox();
            this.txtFTPUser = new System.Windows.Forms.TextBox();
            this.txtFTPPwd = new System.Windows.Forms.TextBox();
            this.txtDisk = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.tblRepparameters = new System.Windows.Forms.TableLayoutPanel();
            this.lsvSort = new System.Windows.Forms.ListView();
            this.rdAsc = new System.Windows.Forms.RadioButton();
            this.rdDesc = new System.Windows.Forms.RadioButton();
            this.lblSteps = new System.Windows.Forms.Label();
            this.lblStepName = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblProcessName = new System.Windows.Forms.Label();
            this.lblPrName = new System.Windows.Forms.Label();
            this.lblOnSuccess = new System.Windows.Forms.Label();
            this.lblParameters = new System.Windows.Forms.Label();
            this.lblParamName = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblParameterValue = new System.Windows.Forms.Label();
            this.lblRepOption = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblCC = new System.Windows.Forms.Label();
            this.lblBCC = new System.Windows.Forms.Label();
            this.lblSUB = new System.Windows.Forms.Label();
            this.lblBody = new System.Windows.Forms.Label();
            this.lblFTPAddress = new System.Windows.Forms.Label();
            this.lblFTPFolder = new System.Windows.Forms.Label();
            this.lblFTPUser = new System.Windows.Forms.Label();
            this.lblFTPPwd = new System.Windows.Forms.Label();
            this.lblDisk = new System.Windows.Forms.Label();
            this.lblFax = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.pnlCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // section captions, each followed by a rule (a flat group box)
            // 
            this.SetCaption(this.lblSteps, this.groupBox1, "Step", 4);
            this.SetCaption(this.label6, this.grbAction, "Actions", 74);
            this.SetCaption(this.lblParameters, this.groupBox2, "Parameters", 121);
            this.SetCaption(this.label11, this.groupBox6, "Report Output", 286);
            this.lblParameters.Width = 72;
            this.groupBox2.Location = new System.Drawing.Point(80, 127);
            this.groupBox2.Width = 575;
            // 
            // step fields
            // 
            this.SetField(this.lblStepName, "Step Name", 20, this.txtStepName, 110, 24, 200);
            this.SetField(this.lblType, "Type", 325, this.cboType, 415, 24, 200);
            this.SetField(this.lblProcessName, "Process", 20, this.cboProcessName, 110, 48, 200);
            this.SetField(this.lblPrName, "Report", 325, this.cmbProcessCategory, 415, 48, 200);
            this.SetField(this.lblOnSuccess, "On Success", 20, this.cboOnSuccess, 110, 94, 160);
            this.SetField(this.label4, "On Failure", 285, this.cboOnFailure, 375, 94, 160);
            this.SetField(this.label7, "Sequence", 545, this.cboStepSequence, 600, 94, 45);
            this.lblPrName.Visible = false;
            this.txtComments.Visible = false;
            this.pnlStepDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblSteps, this.groupBox1, this.label6, this.grbAction, this.lblParameters, this.groupBox2,
                this.lblStepName, this.txtStepName, this.lblType, this.cboType, this.lblProcessName, this.cboProcessName,
                this.lblPrName, this.cmbProcessCategory, this.lblOnSuccess, this.cboOnSuccess, this.label4, this.cboOnFailure,
                this.label7, this.cboStepSequence, this.txtComments });
            this.pnlStepDetails.Location = new System.Drawing.Point(0, 0);
            this.pnlStepDetails.Name = "pnlStepDetails";
            this.pnlStepDetails.Size = new System.Drawing.Size(655, 135);
            // 
            // parameter grid: name, operator, value and the hidden id
            // 
            this.SetField(this.lblParamName, "Parameter Name", 10, null, 0, 0, 0);
            this.SetField(this.lblOperator, "Operator", 215, null, 0, 0, 0);
            this.SetField(this.lblParameterValue, "Parameter Value", 320, null, 0, 0, 0);
            this.tblRepparameters.AutoScroll = true;
            this.tblRepparameters.ColumnCount = 4;
            this.tblRepparameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tblRepparameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tblRepparameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tblRepparameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblRepparameters.Location = new System.Drawing.Point(10, 18);
            this.tblRepparameters.Name = "tblRepparameters";
            this.tblRepparameters.RowCount = 0;
            this.tblRepparameters.Size = new System.Drawing.Size(645, 102);
            this.tblRepparameters.Enter += new System.EventHandler(this.tblRepparameters_Enter);
            this.pnlDynamicControls.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblParamName, this.lblOperator, this.lblParameterValue, this.tblRepparameters });
            this.pnlDynamicControls.Location = new System.Drawing.Point(0, 135);
            this.pnlDynamicControls.Name = "pnlDynamicControls";
            this.pnlDynamicControls.Size = new System.Drawing.Size(655, 122);
            // 
            // sort fields
            // 
            this.SetField(this.label29, "Sort By", 10, this.lsvSort, 100, 0, 300);
            this.lsvSort.CheckBoxes = true;
            this.lsvSort.Height = 28;
            this.lsvSort.View = System.Windows.Forms.View.List;
            this.lsvSort.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsvSort_ItemChecked);
            this.lsvSort.Click += new System.EventHandler(this.lsvSort_Click);
            this.rdAsc.Checked = true;
            this.rdAsc.Location = new System.Drawing.Point(420, 0);
            this.rdAsc.Name = "rdAsc";
            this.rdAsc.Text = "Ascending";
            this.rdAsc.CheckedChanged += new System.EventHandler(this.rdAsc_CheckedChanged);
            this.rdDesc.Location = new System.Drawing.Point(530, 0);
            this.rdDesc.Name = "rdDesc";
            this.rdDesc.Text = "Descending";
            this.rdDesc.CheckedChanged += new System.EventHandler(this.rdDesc_CheckedChanged);
            this.pnlForSorting.Controls.AddRange(new System.Windows.Forms.Control[] { this.label29, this.lsvSort, this.rdAsc, this.rdDesc });
            this.pnlForSorting.Location = new System.Drawing.Point(10, 255);
            this.pnlForSorting.Name = "pnlForSorting";
            this.pnlForSorting.Size = new System.Drawing.Size(645, 30);
            this.pnlForSorting.Visible = false;
            // 
            // output format and destination
            // 
            this.SetField(this.label32, "Output Format", 20, this.cmbOutputFormat, 110, 306, 200);
            this.SetField(this.label33, "Destination", 325, this.cmbDestination, 415, 306, 200);
            this.SetDestinationPanel(this.pnlEmail, "pnlEmail", this.label39, this.groupBox8, "Email");
            this.SetField(this.lblTo, "To", 20, this.txtTo, 110, 18, 200);
            this.SetField(this.lblCC, "CC", 325, this.txtCC, 415, 18, 200);
            this.SetField(this.lblBCC, "BCC", 20, this.txtbcc, 110, 42, 200);
            this.SetField(this.lblSUB, "Subject", 325, this.txtSubject, 415, 42, 200);
            this.SetField(this.lblBody, "Body", 20, this.txtBody, 110, 66, 505);
            this.pnlEmail.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblTo, this.txtTo, this.lblCC, this.txtCC, this.lblBCC, this.txtbcc, this.lblSUB, this.txtSubject, this.lblBody, this.txtBody });
            this.SetDestinationPanel(this.pnlFtp, "pnlFtp", this.label34, this.groupBox7, "FTP");
            this.SetField(this.lblFTPAddress, "Address", 20, this.txtFTPAdd, 110, 20, 200);
            this.SetField(this.lblFTPFolder, "Folder", 325, this.txtFTPFolder, 415, 20, 200);
            this.SetField(this.lblFTPUser, "User Name", 20, this.txtFTPUser, 110, 44, 200);
            this.SetField(this.lblFTPPwd, "Password", 325, this.txtFTPPwd, 415, 44, 200);
            this.txtFTPPwd.PasswordChar = '*';
            this.pnlFtp.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFTPAddress, this.txtFTPAdd, this.lblFTPFolder, this.txtFTPFolder, this.lblFTPUser, this.txtFTPUser, this.lblFTPPwd, this.txtFTPPwd });
            this.SetDestinationPanel(this.pnlDisk, "pnlDisk", this.label45, this.groupBox9, "Disk");
            this.SetField(this.lblDisk, "Folder", 20, this.txtDisk, 110, 20, 470);
            this.btnDisk.Location = new System.Drawing.Point(585, 19);
            this.btnDisk.Name = "btnDisk";
            this.btnDisk.Size = new System.Drawing.Size(30, 22);
            this.btnDisk.Text = "...";
            this.btnDisk.Click += new System.EventHandler(this.btnDisk_Click);
            this.pnlDisk.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDisk, this.txtDisk, this.btnDisk });
            this.SetDestinationPanel(this.pnlFax, "pnlFax", this.label46, this.groupBox10, "Fax");
            this.SetField(this.lblFax, "Fax Number", 20, this.txtFax, 110, 20, 200);
            this.pnlFax.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFax, this.txtFax });
            this.SetDestinationPanel(this.pnlPrinter, "pnlPrinter", this.label47, this.groupBox11, "Printer");
            this.SetField(this.label48, "Printer Name", 20, this.cmbPrinterList, 110, 20, 300);
            this.pnlPrinter.Controls.AddRange(new System.Windows.Forms.Control[] { this.label48, this.cmbPrinterList });
            foreach (System.Windows.Forms.Label unused in new System.Windows.Forms.Label[] { this.lblRepOption, this.label9, this.label1, this.label2, this.label3, this.label5, this.label8, this.label10, this.label13, this.label14, this.label17, this.label18, this.label19 })
                unused.Visible = false;
            // 
            // centre, edges and buttons
            // 
            this.pnlCenter.AutoScroll = true;
            this.pnlCenter.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.pnlStepDetails, this.pnlDynamicControls, this.pnlForSorting, this.label11, this.groupBox6,
                this.label32, this.cmbOutputFormat, this.label33, this.cmbDestination,
                this.pnlEmail, this.pnlFtp, this.pnlDisk, this.pnlFax, this.pnlPrinter });
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Name = "pnlCenter";
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(667, 6);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Width = 6;
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Width = 6;
            this.btnAddNew.Location = new System.Drawing.Point(440, 6);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Text = "Add &New";
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            this.btnApply.Location = new System.Drawing.Point(520, 6);
            this.btnApply.Name = "btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.btnClose.Location = new System.Drawing.Point(600, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.pnlBottom.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnAddNew, this.btnApply, this.btnClose });
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Height = 36;
            // 
            // events
            // 
            this.txtStepName.TextChanged += new System.EventHandler(this.txtStepName_TextChanged);
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged_1);
            this.cboProcessName.SelectedIndexChanged += new System.EventHandler(this.cboProcessName_SelectedIndexChanged_2);
            this.cmbProcessCategory.SelectedIndexChanged += new System.EventHandler(this.cmbProcessCategory_SelectedIndexChanged);
            this.cboOnSuccess.SelectedIndexChanged += new System.EventHandler(this.cboOnSuccess_SelectedIndexChanged);
            this.cboOnFailure.SelectedIndexChanged += new System.EventHandler(this.cboOnFailure_SelectedIndexChanged);
            this.cmbDestination.SelectedIndexChanged += new System.EventHandler(this.cmbDestination_SelectedIndexChanged);
            this.cmbOutputFormat.SelectedIndexChanged += new System.EventHandler(this.cmbOutputFormat_SelectedIndexChanged);
            this.cmbPrinterList.SelectedIndexChanged += new System.EventHandler(this.cmbPrinterList_SelectedIndexChanged);
            this.txtTo.Validated += new System.EventHandler(this.txtTo_Validated);
            this.txtCC.Validated += new System.EventHandler(this.txtCC_Validated);
            this.txtbcc.Validated += new System.EventHandler(this.txtbcc_Validated);
            this.txtSubject.Validated += new System.EventHandler(this.txtSubject_Validated);
            this.txtBody.Validated += new System.EventHandler(this.txtBody_Validated);
            this.txtFTPAdd.Validated += new System.EventHandler(this.txtFTPAdd_Validated);
            this.txtFTPFolder.Validated += new System.EventHandler(this.txtFTPFolder_Validated);
            this.txtFTPUser.Validated += new System.EventHandler(this.txtFTPUser_Validated);
            this.txtFTPPwd.Validated += new System.EventHandler(this.txtFTPPwd_Validated);
            this.txtFax.Validated += new System.EventHandler(this.txtFax_Validated);
            this.txtDisk.Validating += new System.ComponentModel.CancelEventHandler(this.txtDisk_Validating);
            // 
            // frmSteps
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(688, 260);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSteps";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Job Step";
            this.Load += new System.EventHandler(this.frmSteps_Load);
            this.pnlCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places a section caption and the flat group box drawn as a rule beside it.
        /// </summary>
        private void SetCaption(System.Windows.Forms.Label caption, System.Windows.Forms.GroupBox rule, string text, int top) {
            caption.AutoSize = true;
            caption.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            caption.Location = new System.Drawing.Point(4, top);
            caption.Text = text;
            rule.Location = new System.Drawing.Point(80, top + 6);
            rule.Size = new System.Drawing.Size(575, 2);
        }

        /// <summary>
        /// Places a label and, when given, its input on the same line. Combos are drop-down lists.
        /// </summary>
        private void SetField(System.Windows.Forms.Label label, string text, int labelLeft, System.Windows.Forms.Control input, int inputLeft, int top, int width) {
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(labelLeft, top + 3);
            label.Text = text;
            if (input == null)
                return;
            input.Location = new System.Drawing.Point(inputLeft, top);
            input.Width = width;
            if (input is System.Windows.Forms.ComboBox)
                ((System.Windows.Forms.ComboBox)input).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Destination panels share one place below the output fields and start hidden; the
        /// chosen destination shows its own.
        /// </summary>
        private void SetDestinationPanel(System.Windows.Forms.Panel panel, string name, System.Windows.Forms.Label caption, System.Windows.Forms.GroupBox rule, string text) {
            this.SetCaption(caption, rule, text, 0);
            panel.Controls.Add(caption);
            panel.Controls.Add(rule);
            panel.Location = new System.Drawing.Point(0, 330);
            panel.Name = name;
            panel.Size = new System.Drawing.Size(655, 88);
            panel.Visible = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
