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
            tpnlEntity.RowCount = intRowCount;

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

            // Code explanation.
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

                // Code explanation.
                // This will something like First Name etc. inside the Field Box.
                object objTemp = drArow["ISLABELASSOCIATED"];
                bool isLabelAssociated = objTemp != System.Convert.DBNull && objTemp != null && System.Convert.ToInt16(objTemp) == 1;
                if (isLabelAssociated) { // If the label is supposed to be displayed.
                    lbl = new System.Windows.Forms.Label();
                    lbl.Text = drArow["DISPLAYTEXT"].ToString().Trim();
                    lbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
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
                    System.Windows.Forms.TableLayoutPanelCellPosition coordinates_3 = new System.Windows.Forms.TableLayoutPanelCellPosition(1, intRowPosition);
                    CboTrackDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    tpnlEntity.SetCellPosition(CboTrackDate, coordinates_3);
                    tpnlEntity.Controls.Add(CboTrackDate);
                    CboTrackDate.SelectedIndexChanged += this.CboTrackDate_SelectedIndexChanged;
                }
                else {
                    System.Windows.Forms.Label OrdIdLbl = new System.Windows.Forms.Label();
                    if (drArow["OperatorDescription"].ToString() != string.Empty) {
                        OrdIdLbl.Text = drArow["OperatorDescription"].ToString();
                    }
                    else {
                        OrdIdLbl.Text = "Equal To";
                    }
                    OrdIdLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    OrdIdLbl.Tag = drArow["DESCRIPTION"] == System.Convert.DBNull ? string.Empty : drArow["DESCRIPTION"].ToString().Trim();
                    System.Windows.Forms.TableLayoutPanelCellPosition coordinates = new System.Windows.Forms.TableLayoutPanelCellPosition(1, intRowPosition);
                    tpnlEntity.SetCellPosition(OrdIdLbl, coordinates);
                    tpnlEntity.Controls.Add(OrdIdLbl);
                }
                // Code explanation.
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
