/*
 * A DevExpress form of labels, text edits, buttons, picture boxes and panels whose behaviour all
 * runs through RuntimeBridge. Each method packs the form itself and then its own arguments, in
 * declared order, into an object array. It hands that array with a string key to nyt().vrc, or to
 * blz when a value comes back. Layout, loading, event handling and disposal therefore share one
 * path. The constructor runs InitializeComponent before anything else so the controls exist.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;

public sealed class DetailForm2 : XtraForm
{
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraEditors.SimpleButton simpleButton2;
    private System.Windows.Forms.RichTextBox richTextBox1;
    private System.Windows.Forms.Panel panel1;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.LabelControl labelControl8;
    private DevExpress.XtraEditors.LabelControl labelControl9;
    private DevExpress.XtraEditors.LabelControl labelControl10;
    private DevExpress.XtraEditors.LabelControl labelControl11;
    private DevExpress.XtraEditors.LabelControl labelControl12;
    private DevExpress.XtraEditors.LabelControl labelControl13;
    private DevExpress.XtraEditors.LabelControl labelControl14;
    private System.ComponentModel.Container components;
    private DevExpress.XtraEditors.TextEdit textEdit1;
    private DevExpress.XtraEditors.TextEdit textEdit2;
    private DevExpress.XtraEditors.TextEdit textEdit3;
    private System.Windows.Forms.PictureBox pictureBox1;
    private DevExpress.XtraEditors.SimpleButton simpleButton3;
    private System.Windows.Forms.Panel panel2;
    private DevExpress.XtraEditors.LabelControl labelControl15;
    private System.Windows.Forms.Panel panel3;
    private DevExpress.XtraEditors.LabelControl labelControl16;
    private DevExpress.XtraEditors.SimpleButton simpleButton4;
    private System.Windows.Forms.PictureBox pictureBox2;
    private DevExpress.XtraEditors.LabelControl labelControl17;
    /// <summary>
    /// Created in the constructor after InitializeComponent, so it is still null while the controls
    /// are being built.
    /// </summary>
    private SecureSetting secureSetting;
    private bool flag;
    /// <summary>
    /// Field initializers like this one run before the constructor body, so this object and
    /// dataHandler already exist when InitializeComponent is called.
    /// </summary>
    private RegistryLoader registryLoader = new RegistryLoader();
    private DataHandler dataHandler = new DataHandler();
    /// <summary>
    /// Starts at 1; no statement in this class assigns it again.
    /// </summary>
    private int mode = 1;
    /// <summary>
    /// Holds -1 only until the constructor copies DSachTab into it.
    /// </summary>
    private int tabIndex = -1;

    /// <summary>
    /// DSachTab is stored unchanged with no range check; flag is set to false explicitly, although
    /// false is already its default.
    /// </summary>
    public DetailForm2(int DSachTab)
    {
        InitializeComponent();
        tabIndex = DSachTab;
        flag = false;
        secureSetting = new SecureSetting();
    }
    /// <summary>
    /// Hands the disposing flag to the bridge together with the form, the same way every other
    /// method here passes its arguments.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        object[] objArray1 = new object[] { this, disposing };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "1hf]X9MJ8X", objArray1);
    }

    /// <summary>
    /// Called first by the constructor; the array holds only the form, so controls are built with
    /// no other input.
    /// </summary>
    private void InitializeComponent()
    {
        object[] objArray1 = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "$tW1,9MJ8X", objArray1);
    }

    private void LoadForm()
    {
        object[] objArray1 = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "2%WMU9MJ8X", objArray1);
    }

    private void ProcessStep(int value)
    {
        // The int is boxed into the array after the form, matching the parameter order.
        object[] objArray1 = new object[] { this, value };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "X&;\\c9MJ8X", objArray1);
    }

    private void UpdateControls()
    {
        object[] objArray1 = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "BG+'59MJ8X", objArray1);
    }

    /// <summary>
    /// The only method that returns a value: it calls blz instead of vrc and casts the result to
    /// string, so a non-string result throws InvalidCastException while null comes back as null.
    /// </summary>
    public string QueryValue(string value)
    {
        object[] objArray1 = new object[] { this, value };
        return (string)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "L+H(m9MJ8X", objArray1);
    }

    private void ProcessCode(string strMa)
    {
        object[] objArray1 = new object[] { this, strMa };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "_CeSV9MJ8X", objArray1);
    }

    private void RefreshDisplay()
    {
        object[] objArray1 = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "OVCP`9MJ8X", objArray1);
    }

    private void FinishStep()
    {
        object[] objArray1 = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "],\".79MJ8X", objArray1);
    }

    private void HandleEvent1(object sender, System.EventArgs e)
    {
        // Each event handler forwards sender and e after the form, so the bridged side sees the
        // same argument order for every handler.
        object[] objArray1 = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "LJLN89MJ8X", objArray1);
    }

    private void HandleEvent2(object sender, System.EventArgs e)
    {
        object[] objArray1 = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "S5)[L9MJ8X", objArray1);
    }

    private void HandleEvent3(object sender, EventArgs e)
    {
        object[] objArray1 = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "j?lO49MJ8X", objArray1);
    }

    private void HandleEvent4(Object sender, System.EventArgs e)
    {
        object[] objArray1 = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "?:@IZ9MJ8X", objArray1);
    }

    private void HandleEvent5(Object sender, System.EventArgs e)
    {
        object[] objArray1 = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "h*jq/9MJ8X", objArray1);
    }

    private void HandleEditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
        // e is passed as a reference, so setting its Cancel on the bridged side rejects the
        // pending edit value before the editor accepts it.
        object[] objArray1 = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "G=P7u9MJ8X", objArray1);
    }

    private void HandleEvent6(object sender, EventArgs e)
    {
        object[] objArray1 = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "V+\"!L9MJ8X", objArray1);
    }

    private void HandleEvent7(object sender, EventArgs e)
    {
        object[] objArray1 = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), ">sq:X9MJ8X", objArray1);
    }
}
