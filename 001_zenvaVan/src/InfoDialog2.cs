/*
 * Declares a DevExpress dialog in which every method does no work of its own: the constructor
 * setup, the button and key handlers and disposal. Each packs its arguments into an object array
 * and passes that array, with a member name and the stream from RuntimeBridge.GetResourceStream,
 * to vrc on a session from RuntimeBridge.AcquireSession. The form instance always comes first in
 * that array, followed by the event sender and arguments where a handler has them. So what each
 * member does is decided entirely by vrc.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

public sealed class InfoDialog2 : XtraForm
{
	// Fields
	private IContainer components;

    private LabelControl lblHelp1;
    private SimpleButton okBtn;
    private LabelControl lblHelp3;
    private LabelControl lblHelp2;
    private LabelControl lblHelp4;

    private SimpleButton cancelBtn;
    private SimpleButton settingsBtn;

	// Methods
    public InfoDialog2()
	{
        // The control fields above are never assigned in this class, so any value they hold comes
        // from the forwarded InitializeComponent call.
        InitializeComponent();
    }

    private void initForm()
    {
        object[] obj = { this };
        RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "", obj);
    }
    private void switchBtn(object sender, EventArgs e)
    {
        object[] obj = { this, sender, e };
        RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "switchBtn", obj);
    }
    private void helper(object sender, EventArgs e)
    {
        object[] obj = { this, sender, e };
        RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "helper", obj);
    }
    private void keyPressed(object sender, KeyEventArgs e)
    {
        object[] obj = { this, sender, e };
        RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "keyPressed", obj);
    }
    private void showSettings(object sender, EventArgs e)
    {
        object[] obj = { this, sender, e };
        RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "showSettings", obj);
    }
    private void uploadLayout(object sender, EventArgs e)
    {
        object[] obj = { this, sender, e };
        RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "uploadLayout", obj);
    }

    protected override void Dispose(bool disposing)
	{
        // The disposing flag is passed through unchanged beside the form, so the forwarded routine
        // receives the same explicit-versus-finalizer distinction that Dispose itself was given.
        object[] obj = { this, disposing};
        RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "Dispose", obj);
    }

    private void InitializeComponent()
    {
        object[] obj = { this };
        RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "InitializeComponent", obj);
    }
}
