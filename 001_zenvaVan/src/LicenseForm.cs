#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

public sealed class MainForm3 : XtraForm
{
    private IContainer components;
    private Panel panel1;
    private SimpleButton button16;
    private PictureBox pictureBox1;
    private SimpleButton button13;
    private PictureBox pictureBox2;
    private SimpleButton button15;
    private SimpleButton button14;
    private PictureBox pictureBox4;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem redMenuItem;
    private ToolStripMenuItem yellowMenuItem;
    private Panel childPanel;
    private LabelControl labelControl1;
    private SimpleButton button1;
    private Timer timer1;
    private readonly RegistryLoader registryLoader = new RegistryLoader();

    public MainForm3()
    {
        // The controls are created only inside the runtime call that InitializeComponent makes.
        InitializeComponent();
    }

    /// <summary>
    /// Every member below passes the form, plus its own arguments in order, to the runtime under a
    /// fixed key. Each key and its argument list must stay paired.
    /// </summary>
    private void StartApplication()
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "OJbiH9MJ8X", new object[] { this });
    }

    public void RestartApplication()
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "1V$7R9MJ8X", new object[] { this });
    }

    private void MainForm3_FormClosing(object sender, FormClosingEventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "#?Xbp9MJ8X", new object[] { this, sender, e });
    }

    private void MainForm3_Load(object sender, EventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "WE;qh9MJ8X", new object[] { this, sender, e });
    }

    private void MainForm3_Shown(object sender, EventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "d9TO@9MJ8X", new object[] { this, sender, e });
    }

    private void Timer1_Tick(object sender, EventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "aBVM69MJ8X", new object[] { this, sender, e });
    }

    private void Button13_Click(object sender, EventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "Ug-\\g9MJ8X", new object[] { this, sender, e });
    }

    private void Button14_Click(object sender, EventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "&784+9MJ8X", new object[] { this, sender, e });
    }

    private void Button15_Click(object sender, EventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "N*f@R9MJ8X", new object[] { this, sender, e });
    }

    private void Button16_Click(object sender, EventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "G[=0=9MJ8X", new object[] { this, sender, e });
    }

    private void RedMenuItem_Click(object sender, EventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "`*Q549MJ8X", new object[] { this, sender, e });
    }

    private void Button1_Click(object sender, EventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "6W$WP9MJ8X", new object[] { this, sender, e });
    }

    private void YellowMenuItem_Click(object sender, EventArgs e)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "%o?%p9MJ8X", new object[] { this, sender, e });
    }

    /// <summary>
    /// Disposal is handed to the runtime along with the disposing flag.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "2Gd1B9MJ8X", new object[] { this, disposing });
    }

    private void InitializeComponent()
    {
        RuntimeBridge.GetRuntime().Execute(RuntimeBridge.GetModule(), "Y-Leq9MJ8X", new object[] { this });
    }
}

internal sealed class UIntPtrValue : DataValue
{
    private nuint storedValue;

    public UIntPtrValue() { }

    public nuint GetValue() { return storedValue; }
    public void SetValue(nuint newValue) { storedValue = newValue; }
    /// <summary>
    /// The copy gets both the stored number and the tag, so it is independent of this instance.
    /// </summary>
    public override DataValue Clone()
    { var copy = new UIntPtrValue(); copy.SetValue(storedValue); copy.SetTag(GetTag()); return copy; }
    public override object Value
    {
        get => GetValue();
        // This unboxes, so the object must be a boxed nuint. A boxed uint or ulong throws
        // InvalidCastException.
        set { SetValue((nuint) value); }
    }
    /// <summary>
    /// This must stay 7, because AssignFrom's case 7 casts any source with this code to
    /// UIntPtrValue.
    /// </summary>
    public override int TypeCode => 7;
    public override DataValue AssignFrom(DataValue source)
    {
        // The tag is copied before the type check, so an unsupported source still leaves its tag
        // on this value when the default case throws.
        SetTag(source.GetTag());
        switch (source.TypeCode)
        {
            // The 32-bit sources are cast to uint first, which makes the widening to nuint
            // zero-extend. The 64-bit sources are converted unchecked, so in a 32-bit process
            // their high bits are dropped, e.g. 0x1_0000_0002 becomes 2.
            case 7: SetValue(((UIntPtrValue) source).GetValue()); break; case 14: SetValue((nuint)(uint)((UInt32Cell) source).GetValue()); break; case 21: SetValue((nuint)((UInt64Cell) source).GetValue()); break;
            case 20: SetValue((nuint)(uint)((UInt32Slot) source).GetValue()); break; case 3: SetValue((nuint)((UnsignedValue) source).GetValue()); break; case 2: SetValue((nuint)((UInt64Slot) source).GetValue()); break; case 6: SetValue((nuint)((NativeSizeSlot) source).GetValue());
                // Case 23 is stricter than the others. Convert.ToUInt64 throws OverflowException
                // for negative or too-large numbers, and new UIntPtr(ulong) throws in a 32-bit
                // process when the value needs more than 32 bits.
                break; case 18: SetValue((nuint)((NativeUIntCell) source).GetValue()); break; case 13: SetValue((nuint)((UInt64Holder) source).GetValue()); break; case 23: SetValue(new System.UIntPtr(System.Convert.ToUInt64(((ObjectNumber) source).GetValue()))); break; case 19: SetValue((nuint)((UInt64Store) source).GetValue()); break;
            // Type codes without a conversion here are rejected rather than left unchanged.
            default: throw new System.ArgumentOutOfRangeException();
        }
        return this;
    }
}
