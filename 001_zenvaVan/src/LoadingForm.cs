/*
 * A DevExpress form in which every method, including the constructor's helpers and the event
 * handlers, packs the form instance and any arguments into an object array. It passes that array,
 * a per-method string key and the stream from RuntimeBridge.nyu() to RuntimeBridge.nyt(). vrc
 * handles calls with no result, and blz handles calls whose object result is cast to bool, string
 * or int. The class's own code never reads the fields and controls below directly; the forwarded
 * calls receive the form itself as the first array element. The constructor fixes the order:
 * InitializeComponent, then Setup, then the SecureSetting and SdxCrypto instances.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;


public sealed class LoadingForm : XtraForm {
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    internal static extern bool IsDebuggerPresent();

    private delegate void WorkCallback();

    private Thread workerThread;
    private SecureSetting secureSetting;

    private byte[] fManager;
    private byte[] _logUID = null;

    private string _transactionTopRef = String.Empty;
    /// <summary>
    /// Starts at -1 and is overwritten in the constructor by its argument, which is 1 when the
    /// caller omits it.
    /// </summary>
    private int _formModus = -1;

    private string _logCardNumberNew = string.Empty;
    private string _logCardNumberOld = string.Empty;
    private string _logCardClubRef = string.Empty;
    private int _logLastTransIndex = -1;
    private int _logHistoryIndex = -1;

    private bool bLocked;

    private SdxCrypto crypto;

    private IContainer components = null;

    private SimpleButton _button1;
    private SimpleButton _button2;
    private MarqueeProgressBarControl _progressBar;
    private LabelControl _label1;
    private LabelControl _label2;
    private LabelControl _label3;
    private LabelControl _label4;
    private TextEdit _textEdit1;
    private Panel _panel;
    private TextEdit _textEdit2;
    private LabelControl _label5;


    /// <summary>
    /// secureSetting and crypto are assigned only after Setup returns, so they are still null while
    /// InitializeComponent and Setup run.
    /// </summary>
    public LoadingForm(int formModus = 1) {
        InitializeComponent();
        _formModus = formModus;
        Setup();
        secureSetting = new SecureSetting();
        crypto = new SdxCrypto();
    }

    /// <summary>
    /// Static, so the argument array is null rather than holding a form; unboxing the result to
    /// bool throws if blz returns null or a non-bool object.
    /// </summary>
    public static bool IsActivated() {
        return (bool) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), ">bjn`9MJ8X", null);
    }

    private void Setup() {
        object[] parameters = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "qPHeV9MJ8X", parameters);
    }

    private void HandleLoad(object sender, EventArgs e) {
        object[] objArray = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "hf;:]9MJ8X", objArray);
    }

    private void StartWork() {
        object[] parameters = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "5.sK[9MJ8X", parameters);
    }

    private void StopWork() {
        object[] parameters = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "._\\GH9MJ8X", parameters);
    }

    private void RunStep() {
        object[] parameters = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "CUH]+9MJ8X", parameters);
    }

    private void FinishWork() {
        object[] parameters = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "j$61/9MJ8X", parameters);
    }

    /// <summary>
    /// Event handlers forward sender and event args as the second and third array elements, after
    /// the form.
    /// </summary>
    private void HandleFirstClick(object sender, EventArgs e) {
        object[] objArray = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "qfPJ'9MJ8X", objArray);
    }

    private string BuildStatusText() {
        object[] parameters = new object[] { this };
        return (string) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "", parameters);
    }

    /// <summary>
    /// The flag travels as the second array element, boxed as bool.
    /// </summary>
    private void SetEnabled(bool flag) {
        object[] flagArray = new object[] { this, flag };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "2$liI9MJ8X", flagArray);
    }

    private void SetText(string num) {
        object[] objArray = new object[] { this, num };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "dgerB9MJ8X", objArray);
    }

    public static string GetLabelText()
    {
        return (string) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "M#g1@9MJ8X", null);
    }

    /// <summary>
    /// The FormClosingEventArgs object itself is forwarded, so the receiving call can act on the
    /// same e the closing logic later reads.
    /// </summary>
    private void HandleFormClosing(object sender, FormClosingEventArgs e) {
        object[] objArray = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "3<_uI9MJ8X", objArray);
    }

    private void HandleSecondClick(object sender, EventArgs e) {
        object[] objArray = new object[] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "RWM+o9MJ8X", objArray);
    }

    /// <summary>
    /// The callee sees the out values only as array slots 1 to 6, and the return value comes from
    /// blz cast to int.
    /// </summary>
    public int ReadResult(out string cardNumber, out string clubref, out string shortname, out string startdate, out string enddate, out int previousbookingTopID) {
        // Slots 1 to 5 start as null and slot 6 as a boxed 0, so if nothing replaces them the
        // caller gets null strings and 0.
        object[] parameters = new object[] { this, null, null, null, null, null, 0 };
        ReflectionInvoker invoker = RuntimeBridge.nyt();
        Stream stream = RuntimeBridge.nyu();
        try {
            return (int) invoker.blz(stream, "", parameters);
        } finally {
            cardNumber = (string)parameters[1];
            clubref = (string)parameters[2];
            shortname = (string)parameters[3];
            startdate = (string)parameters[4];
            enddate = (string)parameters[5];
            previousbookingTopID = (int)parameters[6];
        }
    }

    /// <summary>
    /// Forwards the disposing flag with the form, so disposal of components runs through the same
    /// call path as the other methods.
    /// </summary>
    protected override void Dispose(bool disposing) {
        object[] objArray = new object[] { this, disposing };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), ">74\"q9MJ8X", objArray);
    }

    private void InitializeComponent() {
        object[] parameters = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "%VeR.9MJ8X", parameters);
    }

    private void RefreshDisplay() {
        object[] parameters = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "EdgSQ9MJ8X", parameters);
    }
}
