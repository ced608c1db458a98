/*
 * A dialog that receives a sheet number and either a DataTable or a DataSet from its caller, while
 * the designer code sets its size, icon, caption and the Load and Shown handlers. Both
 * constructors set StartPosition to CenterScreen after InitializeComponent, which replaces the
 * designer's CenterParent.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

public sealed class DataViewForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Only the field for the argument the chosen constructor received is set, so either dtTable or
    /// ds stays null.
    /// </summary>
    private DataTable dtTable;
    private DataSet ds;
    private Boolean isSam = false;
    private string InitSheet_no = string.Empty;

    private System.ComponentModel.IContainer components = null;

    public DataViewForm(string sheetNo, DataTable dt)
    {
        InitializeComponent();
        dtTable = dt;
        InitSheet_no = sheetNo;
        isSam = false;
        StartPosition = FormStartPosition.CenterScreen;
      
    }

    public DataViewForm(string sheetNo, DataSet dt)
    {
        InitializeComponent();
        ds = dt;
        InitSheet_no = sheetNo;
        isSam = false;
        StartPosition = FormStartPosition.CenterScreen;

    }

    private void DataViewForm_Load(object sender, EventArgs e)
    {
      
        isSam = false;

    }

    /// <summary>
    /// Shown fires once, after Load, so isSam is true from the first display on.
    /// </summary>
    private void DataViewForm_Shown(object sender, EventArgs e)
    {
        if (!isSam)
        {
            isSam = true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataViewForm));
        this.SuspendLayout();
        // 
        // DataViewForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(742, 602);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "frm_Qbfd_Check";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "货品查询";
        this.Load += new System.EventHandler(this.DataViewForm_Load);
        this.Shown += new System.EventHandler(this.DataViewForm_Shown);
        this.ResumeLayout(false);
    }
}
