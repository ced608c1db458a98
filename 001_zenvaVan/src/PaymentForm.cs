/*
 * A modal payment dialog. The caller fills it through the Set methods, calls ShowAndGetResult, and
 * then reads the outcome and the updated values through the Get methods. PaymentForm_Load runs
 * during ShowDialog and uses the reference number to choose Editor or Preview state. It also
 * builds the read-only summary from the customer name and dates, so the setters must run before
 * showing. OK calls createKontoUmbuchung, which checks the amount against the balance due and
 * writes one posting record through RecordWriter in Editor state; the form closes with result 1
 * only after that write succeeds, and Cancel closes it with result 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

public sealed class PaymentForm : XtraForm {
    /// <summary>
    /// 0 until a button closes the form, 1 after a successful posting, 2 after Cancel; closing by
    /// the title bar leaves 0.
    /// </summary>
    private int fCallResult = 0;
    private double origAmount = 0.0;
    /// <summary>
    /// Balance due. createKontoUmbuchung lowers it by the entered amount and keeps the lower value
    /// only when the posting write succeeds.
    /// </summary>
    private double origOpenAmount = 0.0;
    private string fAccForm = string.Empty;
    private string fAccNumber = string.Empty;
    private string fAccIssuer = string.Empty;
    private DateTime fStartDate = System.DateTime.Now;
    private DateTime fValutaDate = System.DateTime.Now;
    private AllocationEngine keyText;

    private ReferenceUpdater2 prov;

    /// <summary>
    /// Set by PaymentForm_Load to Editor or Preview and moved to Posted by a successful write;
    /// btOK_Click closes the form only in Posted.
    /// </summary>
    private ValueConverter.EditMode fKeyTextState;

    private string fResourcePath = StringLookup.alk(-374800257);

    private IContainer components = null;

    private SimpleButton _btCancel;
    private SimpleButton _btOK;
    private LabelControl _lblKeyTextLabel;
    private LabelControl _lblAccountNumber;
    private TextEdit _tbKeyText;
    private TextEdit _tbAmount;
    private LabelControl _lblAmount;
    private LabelControl _lblBankNote;
    private MemoEdit _tbClubMember;
    private MemoEdit _tbAccountNoteCash;
    private LabelControl _lblAccNote;
    private DevExpress.XtraEditors.DateEdit teOpenPostDate;

    /// <summary>
    /// 
    /// </summary>
    public PaymentForm() {
        // Runs first so the text boxes exist before any setter writes into them.
        InitializeComponent();
        fCallResult = 0;
        keyText = new AllocationEngine(ConnectionSettings.pnh);
        prov = new ReferenceUpdater2(fResourcePath);
    }

    /// <summary>
    /// 
    /// </summary>
    public void SetReferenceNumber(string value) {
        fAccForm = value;
        // Must be called before showing: PaymentForm_Load treats a blank value as Editor state and
        // fills the box with a marker that createKontoUmbuchung replaces with a generated
        // reference.
        _tbKeyText.EditValue = fAccForm;
    }

    /// <summary>
    /// 
    /// </summary>
    public string GetReferenceNumber() {
        // Reads the text box, so after a posting in Editor state this returns the reference
        // produced by keyText.msw.
        fAccForm = _tbKeyText.Text;
        return fAccForm;
    }

    public void SetNotes(string value) {
        fAccNumber = value;
        _tbAccountNoteCash.EditValue = fAccNumber;
    }

    /// <summary>
    /// 
    /// </summary>
    public string GetNotes() {
        fAccNumber = _tbAccountNoteCash.Text;
        return fAccNumber;
    }

    /// <summary>
    /// 
    /// </summary>
    public void SetStartDate(DateTime value) {
        // Appears in the Load summary and supplies the calendar day of the record's start
        // timestamp.
        fStartDate = value;
    }

    /// <summary>
    /// 
    /// </summary>
    public DateTime GetStartDate() {
        return fStartDate;
    }

    /// <summary>
    /// 
    /// </summary>
    public void SetEndDate(DateTime value) {
        // Supplies the calendar day of the record's end timestamp; the time part comes from the
        // clock at posting.
        fValutaDate = value;
    }

    /// <summary>
    /// 
    /// </summary>
    public DateTime GetEndDate() {
        return fValutaDate;
    }

    /// <summary>
    /// 
    /// </summary>
    public void SetTotalAmount(double value) {
        origAmount = value;
    }

    /// <summary>
    /// 
    /// </summary>
    public double GetTotalAmount() {
        return origAmount;
    }

    /// <summary>
    /// 
    /// </summary>
    public void SetBalanceDue(double value) {
        // Also prefills the amount box with the whole balance. Example: balance 100 and OK
        // unchanged gives 100 - 100 = 0, which is accepted.
        origOpenAmount = value;
        _tbAmount.EditValue = origOpenAmount;
    }

    /// <summary>
    /// 
    /// </summary>
    public double GetBalanceDue() {
        // Equals the set balance minus the posted amount after a successful posting; after any
        // rejection or failed write it equals the value last set.
        return origOpenAmount;
    }

    /// <summary>
    /// 
    /// </summary>
    public void SetCustomerName(String value) {
        fAccIssuer = value;
    }

    /// <summary>
    /// 
    /// </summary>
    public String GetCustomerName() {
        return fAccIssuer;
    }

    /// <summary>
    /// 
    /// </summary>
    public int ShowAndGetResult() {
        // ShowDialog blocks until Close, and Load runs inside it, so the result is final when this
        // returns.
        ShowDialog();
        return fCallResult;
    }

    private void btOK_Click(object sender, EventArgs e) {
        createKontoUmbuchung();
        // Validation failures, failed writes and Preview state all leave the state unchanged, so
        // the dialog stays open.
        if (fKeyTextState == ValueConverter.EditMode.Posted) {
            fCallResult = 1;
            Close();
        }
    }

    private void btCancel_Click(object sender, EventArgs e) {
        // Escape also reaches this handler because _btCancel is the form's CancelButton.
        fCallResult = 2;
        Close();
    }

    private void PaymentForm_Load(object sender, EventArgs e) {
        if (fAccForm.Trim().Equals(string.Empty)) {
            fKeyTextState = ValueConverter.EditMode.Editor;
            _tbKeyText.Text = StringLookup.alk(-374800266);
        } else {
            fKeyTextState = ValueConverter.EditMode.Preview;
        }
        // fAccIssuer must not be null here because Trim is called on it; it starts empty and only
        // SetCustomerName changes it.
        _tbClubMember.Text = StringLookup.alk(-374800318) + fAccIssuer.Trim() + StringLookup.alk(-374784081) + fStartDate.ToShortDateString() + StringLookup.alk(-374586280) + fValutaDate.ToShortDateString();
        _tbClubMember.BackColor = BackColor;
        _tbClubMember.BorderStyle = BorderStyles.NoBorder;
        // The user may change this date; its value is written to the record unchanged.
        teOpenPostDate.DateTime = System.DateTime.Now;
    }

    /// <summary>
    /// Tentatively subtracts the amount from the balance, writes the record, and restores the
    /// balance on every path except a successful write.
    /// </summary>
    private void createKontoUmbuchung() {
        RecordWriter myPostings;
        string dbErrorMsg = string.Empty;
        int booking = -1;
        string errorDetail = string.Empty;
        System.DateTime tmpOpenPostDate = System.DateTime.Now;
        System.DateTime tmpstartDate = System.DateTime.Now;

        if (_tbKeyText.Text.Trim().Equals(string.Empty)) {
            dbErrorMsg = StringLookup.alk(-374784068);
            MessageBox.Show(dbErrorMsg, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            _tbKeyText.Focus();
            return;
        }
        // tbAmount_EditValueChanged makes the value non-negative, so this check mainly rejects a
        // zero amount.
        if (ValueConverter.tcc(_tbAmount.EditValue) <= 0.0) {
            dbErrorMsg = StringLookup.alk(-374784111);
            MessageBox.Show(dbErrorMsg, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            _tbAmount.Focus();
            return;
        }

        // Example: balance 100, amount 30 gives 70 and continues; amount 120 gives -20, which is
        // added back to 100 and rejected.
        origOpenAmount = origOpenAmount - ValueConverter.tcc(_tbAmount.EditValue);
        if (origOpenAmount < 0) {
            origOpenAmount = origOpenAmount + ValueConverter.tcc(_tbAmount.EditValue);
            dbErrorMsg = StringLookup.alk(-374784053);
            MessageBox.Show(dbErrorMsg, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // In Preview state no record is written and execution falls through to restoring the
        // balance.
        if (fKeyTextState == ValueConverter.EditMode.Editor) {
            // If the marker from Load is still present, a new reference replaces it before the
            // record is built.
            if (_tbKeyText.Text.Trim().Equals(StringLookup.alk(-374800266))) {
                fAccForm = keyText.msw(StringLookup.alk(-374784243), StringLookup.alk(-374598395));
                _tbKeyText.Text = fAccForm;
            }
            // Keeps only the calendar day of fValutaDate and fStartDate and attaches the current
            // hour, minute and second.
            tmpOpenPostDate = new System.DateTime(fValutaDate.Year, fValutaDate.Month, fValutaDate.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
            tmpstartDate = new System.DateTime(fStartDate.Year, fStartDate.Month, fStartDate.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
            myPostings = new RecordWriter();
            // dly opens a Posting batch, each two-argument dlz adds one named value, and the
            // no-argument dlz is called once after the last value.
            myPostings.dly(RecordWriter.BatchKind.Posting, StringLookup.alk(-374784243));
            myPostings.dlz(StringLookup.alk(-374598395), _tbKeyText.Text);
            myPostings.dlz(StringLookup.alk(-374784232), _tbAmount.EditValue);
            myPostings.dlz(StringLookup.alk(-374597660), Convert.ToString(_tbAccountNoteCash.EditValue));
            myPostings.dlz(StringLookup.alk(-374539261), fAccIssuer);
            myPostings.dlz(StringLookup.alk(-374597730), teOpenPostDate.DateTime);
            myPostings.dlz(StringLookup.alk(-374573728), StringLookup.alk(-374784151));
            myPostings.dlz(StringLookup.alk(-374784160), tmpstartDate);
            myPostings.dlz(StringLookup.alk(-374784178), tmpOpenPostDate);
            myPostings.dlz();
            booking = myPostings.dly(out errorDetail);
            myPostings = null;
            // A return of 0 is the only success case; any other value leads to the error report
            // below with errorDetail.
            if (booking == 0) {
                dbErrorMsg = string.Format(StringLookup.alk(-374597671), _tbKeyText.Text);
                MessageBox.Show(dbErrorMsg, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
                fKeyTextState = ValueConverter.EditMode.Posted;
                // Returning here skips the restore at the end, so the reduced balance is kept.
                return;
            }
            dbErrorMsg = string.Format(StringLookup.alk(-374536529), _tbKeyText.Text);
            ErrorReporter.ubu(dbErrorMsg, errorDetail);
        }
        // Reached after a failed write or in Preview state, undoing the tentative subtraction.
        origOpenAmount = origOpenAmount + ValueConverter.tcc(_tbAmount.EditValue);
    }

    private void tbAmount_EditValueChanged(System.Object sender, System.EventArgs e) {
        _tbAmount.EditValue = Math.Abs(Convert.ToDouble(_tbAmount.EditValue));
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        // Components are disposed only on an explicit Dispose call, not on finalization, and
        // base.Dispose always runs afterwards.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        _lblKeyTextLabel = new LabelControl();
        _lblAccountNumber = new LabelControl();
        _tbKeyText = new TextEdit();
        _tbAmount = new TextEdit();
        _lblAmount = new LabelControl();
        _lblBankNote = new LabelControl();
        _tbClubMember = new MemoEdit();
        _tbAccountNoteCash = new MemoEdit();
        _btOK = new SimpleButton();
        _btCancel = new SimpleButton();
        _lblAccNote = new LabelControl();
        teOpenPostDate = new DateEdit();
        ((ISupportInitialize)_tbKeyText.Properties).BeginInit();
        ((ISupportInitialize)_tbAmount.Properties).BeginInit();
        ((ISupportInitialize)_tbClubMember.Properties).BeginInit();
        ((ISupportInitialize)_tbAccountNoteCash.Properties).BeginInit();
        ((ISupportInitialize)teOpenPostDate.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)teOpenPostDate.Properties).BeginInit();
        SuspendLayout();
        // 
        // _lblKeyTextLabel
        // 
        _lblKeyTextLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        _lblKeyTextLabel.AutoSizeMode = LabelAutoSizeMode.None;
        _lblKeyTextLabel.Location = new Point(29, 179);
        _lblKeyTextLabel.Name = StringLookup.alk(-374584047);
        _lblKeyTextLabel.Size = new Size(73, 13);
        _lblKeyTextLabel.TabIndex = 8;
        _lblKeyTextLabel.Text = StringLookup.alk(-374599151);
        // 
        // _lblAccountNumber
        // 
        _lblAccountNumber.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        _lblAccountNumber.AutoSizeMode = LabelAutoSizeMode.None;
        _lblAccountNumber.Location = new Point(2, 13);
        _lblAccountNumber.Name = StringLookup.alk(-374583815);
        _lblAccountNumber.Size = new Size(100, 17);
        _lblAccountNumber.TabIndex = 0;
        _lblAccountNumber.Text = StringLookup.alk(-374784164);
        // 
        // _tbKeyText
        // 
        _tbKeyText.Location = new Point(108, 12);
        _tbKeyText.Name = StringLookup.alk(-374774102);
        _tbKeyText.Properties.ReadOnly = true;
        _tbKeyText.Size = new Size(131, 20);
        _tbKeyText.TabIndex = 1;
        _tbKeyText.TabStop = false;
        // 
        // _tbAmount
        // 
        _tbAmount.EditValue = new decimal(new int[] {0, 0, 0, 0 });
        _tbAmount.Location = new Point(108, 135);
        _tbAmount.Name = StringLookup.alk(-374784351);
        _tbAmount.Properties.Appearance.BackColor = Color.White;
        _tbAmount.Properties.Appearance.Font = new Font(StringLookup.alk(-374583713), 18F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
        _tbAmount.Properties.Appearance.Options.UseBackColor = true;
        _tbAmount.Properties.Appearance.Options.UseFont = true;
        _tbAmount.Properties.Appearance.Options.UseTextOptions = true;
        _tbAmount.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        _tbAmount.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        _tbAmount.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        _tbAmount.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        _tbAmount.Properties.Mask.MaskType = MaskType.Numeric;
        _tbAmount.Size = new Size(209, 35);
        _tbAmount.TabIndex = 6;
        _tbAmount.EditValueChanged += tbAmount_EditValueChanged;
        // 
        // _lblAmount
        // 
        _lblAmount.Appearance.Font = new Font(StringLookup.alk(-374583713), 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
        _lblAmount.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        _lblAmount.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        _lblAmount.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        _lblAmount.AutoSizeMode = LabelAutoSizeMode.None;
        _lblAmount.Location = new Point(-10, 136);
        _lblAmount.Name = StringLookup.alk(-374584190);
        _lblAmount.Size = new Size(100, 36);
        _lblAmount.TabIndex = 5;
        _lblAmount.Text = StringLookup.alk(-374784369);
        // 
        // _lblBankNote
        // 
        _lblBankNote.Appearance.Font = new Font(StringLookup.alk(-374583713), 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
        _lblBankNote.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        _lblBankNote.AutoSizeMode = LabelAutoSizeMode.None;
        _lblBankNote.Location = new Point(92, 138);
        _lblBankNote.Name = StringLookup.alk(-374572992);
        _lblBankNote.Size = new Size(10, 18);
        _lblBankNote.TabIndex = 7;
        _lblBankNote.Text = StringLookup.alk(-374582896);
        // 
        // _tbClubMember
        // 
        _tbClubMember.Location = new Point(108, 38);
        _tbClubMember.Name = StringLookup.alk(-374806859);
        _tbClubMember.Properties.Appearance.BackColor = Color.WhiteSmoke;
        _tbClubMember.Properties.Appearance.Options.UseBackColor = true;
        _tbClubMember.Properties.BorderStyle = BorderStyles.NoBorder;
        _tbClubMember.Properties.ReadOnly = true;
        _tbClubMember.Properties.ScrollBars = ScrollBars.None;
        _tbClubMember.Size = new Size(209, 50);
        _tbClubMember.TabIndex = 2;
        _tbClubMember.TabStop = false;
        // 
        // _tbAccountNoteCash
        // 
        _tbAccountNoteCash.Location = new Point(108, 176);
        _tbAccountNoteCash.Name = StringLookup.alk(-374517432);
        _tbAccountNoteCash.Size = new Size(209, 59);
        _tbAccountNoteCash.TabIndex = 9;
        // 
        // _btCancel
        // 
        _btCancel.DialogResult = DialogResult.Cancel;
        _btCancel.Image = ImageResources.GetImage158();
        _btCancel.Location = new Point(245, 241);
        _btCancel.Name = StringLookup.alk(-374583904);
        _btCancel.Size = new Size(72, 24);
        _btCancel.TabIndex = 11;
        _btCancel.Text = StringLookup.alk(-374583887);
        _btCancel.Click += btCancel_Click;
        // 
        // _btOK
        // 
        _btOK.Image = ImageResources.GetImage003();
        _btOK.Location = new Point(167, 241);
        _btOK.Name = StringLookup.alk(-374596918);
        _btOK.Size = new Size(72, 24);
        _btOK.TabIndex = 10;
        _btOK.Text = StringLookup.alk(-374596898);
        _btOK.Click += btOK_Click;
        // 
        // _lblAccNote
        // 
        _lblAccNote.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        _lblAccNote.AutoSizeMode = LabelAutoSizeMode.None;
        _lblAccNote.Location = new Point(2, 103);
        _lblAccNote.Name = StringLookup.alk(-374584007);
        _lblAccNote.Size = new Size(100, 17);
        _lblAccNote.TabIndex = 3;
        _lblAccNote.Text = StringLookup.alk(-374599094);
        // 
        // teOpenPostDate
        // 
        teOpenPostDate.EditValue = null;
        teOpenPostDate.Location = new Point(108, 102);
        teOpenPostDate.Name = StringLookup.alk(-374599362);
        teOpenPostDate.Properties.Buttons.AddRange(new EditorButton[] {new EditorButton(ButtonPredefines.Combo) });
        teOpenPostDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton()});
        teOpenPostDate.Size = new Size(131, 20);
        teOpenPostDate.TabIndex = 4;
        // 
        // PaymentForm
        // 
        AcceptButton = _btOK;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = _btCancel;
        ClientSize = new Size(328, 295);
        Controls.Add(teOpenPostDate);
        Controls.Add(_lblAccNote);
        Controls.Add(_tbClubMember);
        Controls.Add(_lblBankNote);
        Controls.Add(_tbAmount);
        Controls.Add(_lblAmount);
        Controls.Add(_tbKeyText);
        Controls.Add(_lblKeyTextLabel);
        Controls.Add(_lblAccountNumber);
        Controls.Add(_btCancel);
        Controls.Add(_btOK);
        Controls.Add(_tbAccountNoteCash);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringLookup.alk(-374784273);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringLookup.alk(-374784261);
        Load += PaymentForm_Load;
        ((ISupportInitialize)_tbKeyText.Properties).EndInit();
        ((ISupportInitialize)_tbAmount.Properties).EndInit();
        ((ISupportInitialize)_tbClubMember.Properties).EndInit();
        ((ISupportInitialize)_tbAccountNoteCash.Properties).EndInit();
        ((ISupportInitialize)teOpenPostDate.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)teOpenPostDate.Properties).EndInit();
        ResumeLayout(false);
    }
    #endregion
}
