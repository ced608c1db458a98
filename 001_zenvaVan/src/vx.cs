/*
 * Declares a class whose members all forward their arguments through ActionDispatcher, and a modal
 * DevExpress form that shows an owner's running balance for the current calendar month.
 * RuntimeBridge puts the instance and each parameter into an object array and hands it, with a
 * string key, to doz on the object from ActionDispatcher.lus() (Initialize uses yxl), then casts
 * what comes back. PeriodSummaryForm stores its constructor arguments, and its Load handler fills
 * the account lookup and calls LoadBalance. LoadBalance runs an opening query and a current-month
 * query through one QueryRunner, then writes a running balance into the second result. The button
 * that closes the form decides what ShowModal returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

internal sealed partial class RuntimeBridge
{
                private byte[] keyBytes;

                private byte[,] matrix;

    /// <summary>
    /// Construction always runs Initialize, so each instance is passed to the dispatcher before any
    /// other member can be called.
    /// </summary>
    public RuntimeBridge()
    {
                                Initialize();
    }

                public void Initialize()
    {
                                // The array holds only the instance, and the key passed with it is
                                // the empty string; every other method here adds its own
                                // parameters after the instance.
                                object[] args = new object[] { this };
                ActionDispatcher.lus().yxl(ActionDispatcher.luq(), string.Empty, args);
    }

                /// <summary>
                /// The name, text, length and flag go to the dispatcher in that order, after the
                /// instance, and the result is cast to string; a non-string result would throw
                /// InvalidCastException at the cast.
                /// </summary>
                public string ComposeTextCall(string name, string text, int length, bool flag)
    {
                                object[] args = new object[] { this, name, text, length, flag };
                return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "YitQDl0.Fc", args);
    }

                /// <summary>
                /// Same argument order as ComposeTextCall, but with a byte array in place of the
                /// text; only the key passed to doz differs between the byte-array variants.
                /// </summary>
                public string ComposeByteCall(string name, byte[] data, int length, bool flag)
    {
                                object[] args = new object[] { this, name, data, length, flag };
                return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "hWXFrl0.Fd", args);
    }

                private string ComposeHiddenByteCall(string name, byte[] data, int length, bool flag)
    {
                                object[] args = new object[] { this, name, data, length, flag };
                return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "0'Mcll0.Fd", args);
    }

                public string ComposeHiddenTextCall(string name, string text, int length, bool flag)
    {
                                object[] args = new object[] { this, name, text, length, flag };
                return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "-0Xgcl0.Fc", args);
    }

                public string ComposeAlternateByteCall(string name, byte[] data, int length, bool flag)
    {
                                object[] args = new object[] { this, name, data, length, flag };
                return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "8EfO1l0.F\\", args);
    }

                private string ComposeSecondaryByteCall(string name, byte[] data, int length, bool flag)
    {
                                object[] args = new object[] { this, name, data, length, flag };
                return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "f]_ell0.FY", args);
    }

                /// <summary>
                /// The result is cast to byte[], so the dispatched call must return a byte array or
                /// null.
                /// </summary>
                private byte[] PackValues(byte[] data, object[] values)
    {
                                object[] args = new object[] { this, data, values };
                return (byte[])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "alr3]l0.Ft", args);
    }

                private object[] UnpackValues(byte[] data)
    {
                                object[] args = new object[] { this, data };
                return (object[])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "%d<BLl0.Fr", args);
    }

                private byte[] ShiftBytes(byte[] data, int count)
    {
                                object[] args = new object[] { this, data, count };
                return (byte[])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "VWdL:l0.Fk", args);
    }

                private byte[] CombineBytes(byte[] data, byte[] other)
    {
                                object[] args = new object[] { this, data, other };
                return (byte[])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "qWRD9l0.Fl", args);
    }

                private byte[] SliceBytes(byte[] data, int offset, int count)
    {
                                object[] args = new object[] { this, data, offset, count };
                return (byte[])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "f]_ell0.Fi", args);
    }

                /// <summary>
                /// The three matrix members share one signature and return int[,], differing only
                /// in the key handed to doz.
                /// </summary>
                private int[,] TransformMatrix(int[,] values, int round)
    {
                                object[] args = new object[] { this, values, round };
                return (int[,])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "#O(XEl0.Fi", args);
    }

                private int[,] TransformMatrixSecond(int[,] values, int round)
    {
                                object[] args = new object[] { this, values, round };
                return (int[,])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "([1>Ul0.Fj", args);
    }

                private int[,] TransformMatrixThird(int[,] values, int round)
    {
                                object[] args = new object[] { this, values, round };
                return (int[,])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "1[+;ql0.F=", args);
    }

                /// <summary>
                /// rows and columns are passed next to the matrix and item array without being
                /// checked here, so any bounds checking happens in the dispatched code.
                /// </summary>
                private int[,] FillMatrix(int[,] values, object[] items, int rows, int columns)
    {
                                object[] args = new object[] { this, values, items, rows, columns };
                return (int[,])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "kNMC&l0.FC", args);
    }

                private int[] TransformArray(int[] values)
    {
                                object[] args = new object[] { this, values };
                return (int[])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "i99Xtl0.FD", args);
    }

                private int[] TransformArraySecond(int[] values)
    {
                                object[] args = new object[] { this, values };
                return (int[])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "IH^.fl0.FD", args);
    }

                private int[] TransformArrayThird(int[] values)
    {
                                object[] args = new object[] { this, values };
                return (int[])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "_W^IVl0.FA", args);
    }

                /// <summary>
                /// BytesToText and TextToBytes have opposite signatures but are both dispatched the
                /// same way as the other members.
                /// </summary>
                private string BytesToText(byte[] data)
    {
                                object[] args = new object[] { this, data };
                return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "j65t\"l0.FB", args);
    }

                private byte[] TextToBytes(string text)
    {
                                object[] args = new object[] { this, text };
                return (byte[])ActionDispatcher.lus().doz(ActionDispatcher.luq(), "D!:?Ul0.FB", args);
    }
}

public sealed class PeriodSummaryForm : DevExpress.XtraEditors.XtraForm
{
                /// <summary>
                /// One runner serves both queries in LoadBalance; each query's SQL and named
                /// parameters are handed to it just before that query is run.
                /// </summary>
                private QueryRunner queryRunner;
                private string title = string.Empty;
                private string selectedCode = string.Empty;
                private string filterCode = string.Empty;
                private string ownerCode = string.Empty;
                /// <summary>
                /// After LoadBalance this holds the current-month rows, plus an inserted opening
                /// row at index 0 and an added running-balance column; it is null when the owner
                /// code is empty or either query stops early.
                /// </summary>
                private DataTable resultTable;
                private LookupBinder lookupBinder;
                /// <summary>
                /// 0 until a button closes the form, then 1 for OK and 2 for Cancel; closing by any
                /// other route leaves 0.
                /// </summary>
                private int dialogResult;
                private System.ComponentModel.IContainer components = null;
                private LabelControl titleLabel;
                private LookUpEdit accountLookUp;
                private LabelControl descriptionLabel;
                private TextEdit descriptionEdit;
                private LabelControl accountLabel;
                private PanelControl mainPanel;
                private LabelControl ownerLabel;
                private TextEdit ownerEdit;
                private TextEdit balanceEdit;
                private LabelControl balanceLabel;
                private SimpleButton cancelButton;
                private SimpleButton okButton;

                                public PeriodSummaryForm(string title, string selectedCode, string filterCode, string ownerCode)
    {
                InitializeComponent();
                // ConnectionSettings.wgc is the same value LoadBalance passes to ComboBinder, so
                // both use it for their database work.
                this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
                this.lookupBinder = new LookupBinder();
                this.dialogResult = 0;
                this.title = title;
                this.selectedCode = selectedCode;
                this.filterCode = filterCode;
                this.ownerCode = ownerCode;
    }

                public int ShowModal()
    {
                // ShowDialog blocks until the form closes, so the value read on the next line is
                // whatever the button handlers set.
                base.ShowDialog();
                return this.dialogResult;
    }

                public string GetSelectedAccount()
    {
                // Convert.ToString turns a null EditValue into an empty string, so callers never
                // get null; the form's controls still exist after ShowDialog returns, so this can
                // be called once the dialog is closed.
                this.selectedCode = Convert.ToString(this.accountLookUp.EditValue);
                return this.selectedCode;
    }

                private void OkButton_Click(object sender, System.EventArgs e)
    {
                // The OK button has no DialogResult of its own, so closing the form depends on
                // this explicit Close.
                this.dialogResult = 1;
                base.Close();
    }

                private void CancelButton_Click(object sender, System.EventArgs e)
    {
                // The Cancel button also has DialogResult.Cancel, but this handler still runs on
                // click and sets 2 before closing.
                this.dialogResult = 2;
                base.Close();
    }

                private void Form_Load(object sender, System.EventArgs e)
    {
                this.descriptionEdit.Properties.ReadOnly = true;
                this.lookupBinder.FillLookUpByPrefix(this.accountLookUp, string.Empty);
                this.titleLabel.Text = this.title;
                this.accountLookUp.EditValue = this.selectedCode;
                this.descriptionEdit.EditValue = this.lookupBinder.GetDescription(this.selectedCode ?? string.Empty);
                LoadBalance();
                // Runs after LoadBalance so it sees the balance that LoadBalance wrote.
                ValueConverter.aas(this.balanceEdit);
    }

                private void LoadBalance()
    {
                                double balance = 0.0;
                                int month = 0;
                                int year = 0;
                                int previousMonth = 0;
                                int previousYear = 0;
                                string sql = string.Empty;
                                DataTable openingTable = null;
                                DataRow openingRow;
                                string entryType;
                                double debit;
                                double credit;

                                ComboBinder comboBinder = new ComboBinder(ConnectionSettings.wgc);
                                // This runs before the empty-owner check below, so the owner box
                                // is filled even when no query runs.
                                this.ownerEdit.Text = comboBinder.mlm(this.ownerCode);
                                month = DateTime.Now.Month;
                                year = DateTime.Now.Year;
                                this.resultTable = null;
        // Works out the month before the current one: month 1 gives previousMonth 12 and
        // previousYear year minus 1, while month 7 gives 6 and the same year.
        if (month == 1)
        {
                    previousYear = year - 1;
                    previousMonth = 12;
        }
        else
        {
                    previousYear = year;
                    previousMonth = month - 1;
        }
                                DateTime monthStart = new DateTime(year, month, 1);
                                // Stepping to the first of the next month and back one millisecond
                                // gives the last instant of the current month, so the range covers
                                // every moment of it.
                                DateTime monthEnd = monthStart.AddMonths(1).AddMilliseconds(-1);
                                // AppSettings.csa and crz are used as the year and month of a
                                // start date, with day 1.
                                DateTime periodStart = new DateTime(AppSettings.csa, AppSettings.crz, 1);
                                DateTime lastDayBefore = monthStart.AddDays(-1);
                                // Ends the opening range at 23:59:59 on the last day before the
                                // current month.
                                DateTime previousEnd = new DateTime(lastDayBefore.Year, lastDayBefore.Month, lastDayBefore.Day, 23, 59, 59);
        // When the current month is the same as the period's starting month, the end is set equal
        // to periodStart, so the first query's start and end parameters are identical.
        if (year == AppSettings.csa && month == AppSettings.crz)
        {
                    previousEnd = periodStart;
        }
        // An empty or blank owner code shows a warning and returns before any query, so
        // resultTable stays null and balanceEdit keeps its value.
        if (this.ownerCode.Trim().Equals(string.Empty))
        {
                    System.Windows.Forms.MessageBox.Show(StringTable.goq(-1823361205), StringValues.FirstValue, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
        }
        // The SQL joins two halves, each with its own column clause and the same optional filter
        // clause, so the filter fragment appears twice.
        sql = StringTable.goq(-1823361038) + this.BuildColumnClause(StringTable.goq(-1823361393)) + this.BuildFilterClause() + StringTable.goq(-1823360652) + this.BuildColumnClause(StringTable.goq(-1823360953)) + this.BuildFilterClause() + StringTable.goq(-1823360947);
        this.queryRunner.ofu(sql);
                    // The filter code is always added as a parameter, even when BuildFilterClause
                    // left its fragment out of the SQL.
                    this.queryRunner.ofu(StringTable.goq(-1823345564), this.filterCode);
                    this.queryRunner.ofu(StringTable.goq(-1823361010), this.ownerCode);
                    this.queryRunner.ofu(StringTable.goq(-1823362975), periodStart);
                    this.queryRunner.ofu(StringTable.goq(-1823362992), previousEnd);
                    this.queryRunner.ofu(StringTable.goq(-1823360769), previousMonth);
                    this.queryRunner.ofu(StringTable.goq(-1823360790), previousYear);
                    openingTable = null;
        // A positive return from ofu stops the method here, before any opening balance is summed
        // or shown.
        if (this.queryRunner.ofu(StringTable.goq(-1823360815), ref openingTable) > 0)
        {
                    return;
        }
        // The opening balance is the sum of one column over every row the first query returns, and
        // it is 0.0 when there are no rows.
        foreach (DataRow row in openingTable.Rows)
        {
                    balance += ValueConverter.yql(row[StringTable.goq(-1823360828)]);
        }
        // Built like the first query but with different opening and closing fragments, and bounded
        // by the current month's start and end instead of the opening range.
        sql = StringTable.goq(-1823360847) + this.BuildColumnClause(StringTable.goq(-1823361393)) + this.BuildFilterClause() + StringTable.goq(-1823360652) + this.BuildColumnClause(StringTable.goq(-1823360953)) + this.BuildFilterClause() + StringTable.goq(-1823360424);
                    this.queryRunner.ofu(sql);
                    this.queryRunner.ofu(StringTable.goq(-1823361010), this.ownerCode);
                    this.queryRunner.ofu(StringTable.goq(-1823362975), monthStart);
                    this.queryRunner.ofu(StringTable.goq(-1823362992), monthEnd);
                    this.queryRunner.ofu(StringTable.goq(-1823345564), this.filterCode);
                    this.resultTable = null;
        if (this.queryRunner.ofu(StringTable.goq(-1823360476), ref this.resultTable) > 0)
        {
                    return;
        }
        // The running-balance column is added after the query, so it is empty for every fetched
        // row until the loop below fills it.
        this.resultTable.Columns.Add(StringTable.goq(-1823343160), typeof(double));
        {
                    openingRow = this.resultTable.NewRow();
                    openingRow[StringTable.goq(-1823372220)] = string.Empty;
                    openingRow[StringTable.goq(-1823350179)] = StringTable.goq(-1823360491);
                    openingRow[StringTable.goq(-1823343160)] = balance;
                    // Putting the opening row at index 0 makes it the first row the loop visits;
                    // its debit and credit cells hold whatever NewRow gave them, and yql decides
                    // what they convert to.
                    this.resultTable.Rows.InsertAt(openingRow, 0);
            {
                {
                    foreach (DataRow row in this.resultTable.Rows)
                    {
                                entryType = ValueConverter.yqk(row[StringTable.goq(-1823350179)]);
                                debit = ValueConverter.yql(row[StringTable.goq(-1823360510)]);
                                credit = ValueConverter.yql(row[StringTable.goq(-1823360498)]);
                        // A row counts its debit when the debit is positive and its credit
                        // otherwise, so a row with both positive adds only the debit; for example
                        // opening 100, a row with debit 50 gives 150, then a row with debit 0 and
                        // credit 30 gives 120.
                        if (debit > 0.0)
                        {
                                balance += debit;
                        }
                        else
                        {
                                balance -= credit;
                        }
                        row[StringTable.goq(-1823372111)] = ValueConverter.abd(entryType);
                        row[StringTable.goq(-1823343160)] = balance;
                    }
                    // Shows the balance after the last row, which is the opening balance when the
                    // month returned no rows.
                    this.balanceEdit.EditValue = balance;
                }
            }
        }
    }

                /// <summary>
                /// Adds its fragment for every filter code except one value from the string table,
                /// and returns an empty string for that value.
                /// </summary>
                private string BuildFilterClause()
    {
                                string clause = string.Empty;
        if (!this.filterCode.Equals(StringTable.goq(-1823360261)))
        {
                    clause += StringTable.goq(-1823360281);
        }
        return clause;
    }

                /// <summary>
                /// Returns a fragment for each of the two kinds LoadBalance passes and an empty
                /// string for any other kind.
                /// </summary>
                private string BuildColumnClause(string kind)
    {
                                string clause = string.Empty;
        if (kind.Equals(StringTable.goq(-1823361393)))
        {
                    clause += StringTable.goq(-1823360325);
        }
        else if (kind.Equals(StringTable.goq(-1823360953)))
        {
                    clause += StringTable.goq(-1823359645);
        }
        return clause;
    }

                /// <summary>
                /// Also runs when Form_Load sets EditValue in code, not only when the user picks an
                /// account.
                /// </summary>
                private void AccountLookUp_EditValueChanged(object sender, System.EventArgs e)
    {
                this.descriptionEdit.EditValue = this.lookupBinder.GetDescription(Convert.ToString(this.accountLookUp.EditValue));
    }

                protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
                    this.components.Dispose();
        }
                base.Dispose(disposing);
    }

                                /// <summary>
                                /// Layout is written between the BeginInit and SuspendLayout calls
                                /// and the matching EndInit and ResumeLayout calls at the end, and
                                /// this is also where the Load, Click and EditValueChanged handlers
                                /// are attached.
                                /// </summary>
                                private void InitializeComponent()
    {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeriodSummaryForm));
                this.titleLabel = new LabelControl();
                this.accountLookUp = new LookUpEdit();
                this.descriptionLabel = new LabelControl();
                this.descriptionEdit = new TextEdit();
                this.accountLabel = new LabelControl();
                this.mainPanel = new PanelControl();
                this.ownerLabel = new LabelControl();
                this.ownerEdit = new TextEdit();
                this.balanceEdit = new TextEdit();
                this.balanceLabel = new LabelControl();
                this.cancelButton = new SimpleButton();
                this.okButton = new SimpleButton();
                ((System.ComponentModel.ISupportInitialize)(this.accountLookUp.Properties)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
                this.mainPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.ownerEdit.Properties)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.balanceEdit.Properties)).BeginInit();
                base.SuspendLayout();
                this.titleLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
                this.titleLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
                this.titleLabel.AutoSizeMode = LabelAutoSizeMode.None;
                this.titleLabel.Location = new System.Drawing.Point(26, 16);
                this.titleLabel.Name = StringTable.goq(-1823361980);
                this.titleLabel.Size = new System.Drawing.Size(219, 35);
                this.titleLabel.TabIndex = 0;
                this.titleLabel.Text = StringTable.goq(-1823345371);
                this.accountLookUp.Location = new System.Drawing.Point(93, 90);
                this.accountLookUp.Name = StringTable.goq(-1823372709);
                this.accountLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.accountLookUp.Properties.NullText = string.Empty;
                this.accountLookUp.Size = new System.Drawing.Size(181, 20);
                this.accountLookUp.TabIndex = 4;
                this.accountLookUp.EditValueChanged += new System.EventHandler(this.AccountLookUp_EditValueChanged);
                this.descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
                this.descriptionLabel.Location = new System.Drawing.Point(15, 120);
                this.descriptionLabel.Name = StringTable.goq(-1823356417);
                this.descriptionLabel.Size = new System.Drawing.Size(61, 13);
                this.descriptionLabel.TabIndex = 5;
                this.descriptionLabel.Text = StringTable.goq(-1823359697);
                this.descriptionEdit.Location = new System.Drawing.Point(93, 117);
                this.descriptionEdit.Name = StringTable.goq(-1823350385);
                this.descriptionEdit.Properties.ValidateOnEnterKey = true;
                this.descriptionEdit.Size = new System.Drawing.Size(181, 20);
                this.descriptionEdit.TabIndex = 6;
                this.accountLabel.AutoSizeMode = LabelAutoSizeMode.None;
                this.accountLabel.Location = new System.Drawing.Point(15, 93);
                this.accountLabel.Name = StringTable.goq(-1823356481);
                this.accountLabel.Size = new System.Drawing.Size(61, 13);
                this.accountLabel.TabIndex = 3;
                this.accountLabel.Text = StringTable.goq(-1823361822);
                this.mainPanel.Controls.Add(this.ownerLabel);
                this.mainPanel.Controls.Add(this.ownerEdit);
                this.mainPanel.Controls.Add(this.balanceEdit);
                this.mainPanel.Controls.Add(this.balanceLabel);
                this.mainPanel.Controls.Add(this.titleLabel);
                this.mainPanel.Controls.Add(this.accountLookUp);
                this.mainPanel.Controls.Add(this.descriptionLabel);
                this.mainPanel.Controls.Add(this.descriptionEdit);
                this.mainPanel.Controls.Add(this.accountLabel);
                this.mainPanel.Location = new System.Drawing.Point(12, 12);
                this.mainPanel.Name = StringTable.goq(-1823350440);
                this.mainPanel.Size = new System.Drawing.Size(308, 180);
                this.mainPanel.TabIndex = 3;
                this.ownerLabel.AutoSizeMode = LabelAutoSizeMode.None;
                this.ownerLabel.Location = new System.Drawing.Point(15, 65);
                this.ownerLabel.Name = StringTable.goq(-1823356906);
                this.ownerLabel.Size = new System.Drawing.Size(61, 13);
                this.ownerLabel.TabIndex = 1;
                this.ownerLabel.Text = StringTable.goq(-1823350701);
                this.ownerEdit.Location = new System.Drawing.Point(93, 62);
                this.ownerEdit.Name = StringTable.goq(-1823359715);
                this.ownerEdit.Properties.ReadOnly = true;
                this.ownerEdit.Properties.ValidateOnEnterKey = true;
                this.ownerEdit.Size = new System.Drawing.Size(181, 20);
                this.ownerEdit.TabIndex = 2;
                this.ownerEdit.TabStop = false;
                this.balanceEdit.Location = new System.Drawing.Point(93, 145);
                this.balanceEdit.Name = StringTable.goq(-1823359735);
                this.balanceEdit.Properties.Appearance.Options.UseTextOptions = true;
                this.balanceEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                this.balanceEdit.Properties.MaxLength = 100;
                this.balanceEdit.Properties.ReadOnly = true;
                this.balanceEdit.Size = new System.Drawing.Size(152, 20);
                this.balanceEdit.TabIndex = 8;
                this.balanceLabel.AutoSizeMode = LabelAutoSizeMode.None;
                this.balanceLabel.Location = new System.Drawing.Point(15, 148);
                this.balanceLabel.Name = StringTable.goq(-1823356537);
                this.balanceLabel.Size = new System.Drawing.Size(61, 13);
                this.balanceLabel.TabIndex = 7;
                this.balanceLabel.Text = StringTable.goq(-1823373287);
                this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.goq(-1823349746))));
                this.cancelButton.Location = new System.Drawing.Point(246, 207);
                this.cancelButton.Name = StringTable.goq(-1823349533);
                this.cancelButton.RightToLeft = RightToLeft.No;
                this.cancelButton.Size = new System.Drawing.Size(74, 30);
                this.cancelButton.TabIndex = 5;
                this.cancelButton.Text = StringTable.goq(-1823356633);
                this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
                this.okButton.Image = ButtonImages.shd();
                this.okButton.Location = new System.Drawing.Point(157, 207);
                this.okButton.Name = StringTable.goq(-1823362039);
                this.okButton.Size = new System.Drawing.Size(74, 30);
                this.okButton.TabIndex = 4;
                this.okButton.Text = StringTable.goq(-1823361803);
                this.okButton.Click += new System.EventHandler(this.OkButton_Click);
                base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                base.ClientSize = new System.Drawing.Size(332, 248);
                base.Controls.Add(this.mainPanel);
                base.Controls.Add(this.cancelButton);
                base.Controls.Add(this.okButton);
                base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                base.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.goq(-1823356680))));
                base.MaximizeBox = false;
                base.MinimizeBox = false;
                base.Name = StringTable.goq(-1823359489);
                base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = StringTable.goq(-1823361855);
                this.Load += new System.EventHandler(this.Form_Load);
                ((System.ComponentModel.ISupportInitialize)(this.accountLookUp.Properties)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
                this.mainPanel.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.ownerEdit.Properties)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.balanceEdit.Properties)).EndInit();
                base.ResumeLayout(false);
    }
}
