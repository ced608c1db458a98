/*
 * A dialog form whose constructor, both button click handlers, disposal and component setup each
 * hand their work to ActionDispatcher.lus().yxl. Every call passes ActionDispatcher.luq(), an
 * empty string and an argument array whose first slot is the form itself. The constructor runs
 * InitializeComponent before InitializeDialog, so the two dispatches happen in that order.
 */
using System;
using DevExpress.XtraEditors;

public sealed class ConfirmDialog : DevExpress.XtraEditors.XtraForm
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.SimpleButton BtnCancel;
    private DevExpress.XtraEditors.SimpleButton BtnAccept;

    #region Constructor

    public ConfirmDialog()
    {
        InitializeComponent();
        InitializeDialog();
    }

    private void InitializeDialog()
    {
        object[] args = new object[1];
        args[0] = this;
        ActionDispatcher.lus().yxl(ActionDispatcher.luq(), "", args);
    }

    private void BtnAccept_Click(object sender, System.EventArgs e)
    {
        // The click arguments follow the form in the array, so the dispatched call gets the sender
        // in slot one and the event data in slot two.
        object[] args = new object[3];
        args[0] = this;
        args[1] = sender;
        args[2] = e;
        ActionDispatcher.lus().yxl(ActionDispatcher.luq(), "", args);
    }

    private void BtnCancel_Click(object sender, System.EventArgs e)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = sender;
        args[2] = e;
        ActionDispatcher.lus().yxl(ActionDispatcher.luq(), "", args);
    }

    #endregion

    #region Methods

    protected override void Dispose(bool disposing)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = disposing;
        ActionDispatcher.lus().yxl(ActionDispatcher.luq(), "", args);
    }

    private void InitializeComponent()
    {
        object[] args = new object[1];
        args[0] = this;
        ActionDispatcher.lus().yxl(ActionDispatcher.luq(), "", args);
    }

    #endregion
}
