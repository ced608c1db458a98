using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;

internal sealed class RegistryProfile
{
  private byte[] primaryBytes;

  private byte[] secondaryBytes;

  private string[] firstEntries;

  private string[] secondEntries;

  private string[] thirdEntries;

  private string[] fourthEntries;

  private string[] fifthEntries;

  private string[] sixthEntries;

  private string[] seventhEntries;

  private string[] eighthEntries;

  private AccessContext accessContext;

  private CryptoContext cryptoContext = new CryptoContext();

  private string firstText = string.Empty;

  private string secondText = string.Empty;

  private string thirdText = string.Empty;

  private string firstKeyPath = string.Empty;

  private string fourthText = string.Empty;

  private string secondKeyPath = string.Empty;

  private string thirdKeyPath = string.Empty;

  private string fourthKeyPath = string.Empty;

  private string fifthKeyPath = string.Empty;

  private string fifthText = string.Empty;

  private string sixthText = string.Empty;

  private string seventhText = string.Empty;

  private string eighthText = string.Empty;

  private string ninthText = string.Empty;

  private string tenthText = string.Empty;

  private string eleventhText = string.Empty;

  private string defaultText = StringTable.goq(-1823383859);

  private RegistryKeyList firstKeys = new RegistryKeyList();

  private RegistryKeyList secondKeys = new RegistryKeyList();

  private RegistryKeyList thirdKeys = new RegistryKeyList();

  private RegistryKeyList fourthKeys = new RegistryKeyList();

  private RegistryKeyList fifthKeys = new RegistryKeyList();

  public static string PageRoot = string.Empty;

  public static string PageFolder = string.Empty;

  public static string ProgramFolder = string.Empty;

  public static string StartPath = string.Empty;

  public static string CachePath = string.Empty;

  public static string LogPath = string.Empty;

  public static string ArchivePath = string.Empty;

  public static string TempPath = string.Empty;

  public static int RetryCount = 0;

  public static int MaxRetries = 3;

  public RegistryProfile()
  {
    Initialize();
    firstKeys.ejd(firstKeyPath);
    firstKeys.ejd(Microsoft.Win32.Registry.ClassesRoot);
    secondKeys.ejd(secondKeyPath);
    secondKeys.ejd(Microsoft.Win32.Registry.ClassesRoot);
    thirdKeys.ejd(thirdKeyPath);
    thirdKeys.ejd(Microsoft.Win32.Registry.ClassesRoot);
    fifthKeys.ejd(fifthKeyPath);
    fifthKeys.ejd(Microsoft.Win32.Registry.ClassesRoot);
    fourthKeys.ejd(fourthKeyPath);
    fourthKeys.ejd(Microsoft.Win32.Registry.ClassesRoot);
  }

  private void Initialize()
  {
    object[] args = new object[1]
    {
      (object) this
    };
    ActionDispatcher.lus().yxl(ActionDispatcher.luq(), "", args);
  }

  private string ReadName()
  {
    object[] args = new object[1]
    {
      (object) this
    };
    return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "!:TCEl0.HD", args);
  }

  public string ReadTitle()
  {
    object[] args = new object[1]
    {
      (object) this
    };
    return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "_=-j\\l0.HH", args);
  }

  public string ReadPath()
  {
    object[] args = new object[1]
    {
      (object) this
    };
    return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "_!ga[l0.HA", args);
  }

  public string ReadHeader()
  {
    object[] args = new object[1]
    {
      (object) this
    };
    return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), ",Ob*hl0.HB", args);
  }

  public string ReadFooter()
  {
    object[] args = new object[1]
    {
      (object) this
    };
    return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "3:H>(l0.FK", args);
  }

  public string ReadLabel()
  {
    object[] args = new object[1]
    {
      (object) this
    };
    return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "AFK!Tl0.FJ", args);
  }

  public string ReadSignature()
  {
    object[] args = new object[1]
    {
      (object) this
    };
    return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "Q0@])l0.I!", args);
  }

  public int ReadLimit()
  {
    object[] args = new object[1]
    {
      (object) this
    };
    return (int)ActionDispatcher.lus().doz(ActionDispatcher.luq(), ">NkPDl0.Hs", args);
  }

  public void ProcessReferences(ref string first, ref string second, ref string third)
  {
    object[] args = new object[4]
    {
      (object) this,
      (object) first,
      (object) second,
      (object) third
    };
    ScriptHost host = ActionDispatcher.lus();
    Stream stream = ActionDispatcher.luq();
    try
    {
      host.yxl(stream, "", args);
    }
    finally
    {
      first = (string) args[1];
      second = (string) args[2];
      third = (string) args[3];
    }
  }

  public bool IsEnabled()
  {
    object[] args = new object[1]
    {
      (object) this
    };
    return (bool)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "dcg/fl0.I#", args);
  }

  private string GetEntryPart(string entry, int index)
  {
    object[] args = new object[3]
    {
      (object) this,
      (object) entry,
      (object) index
    };
    return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "/ElQjl0.Hn", args);
  }

  private string GetEntryValue(string entry, int index)
  {
    object[] args = new object[3]
    {
      (object) this,
      (object) entry,
      (object) index
    };
    return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "D!:?Ul0.Hl", args);
  }

  private int FindEntry(string entry, string[] entries)
  {
    object[] args = new object[3]
    {
      (object) this,
      (object) entry,
      (object) entries
    };
    return (int)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "S*9>/l0.Hr", args);
  }

  public bool VerifyEntry(string entry)
  {
    object[] args = new object[2]
    {
      (object) this,
      (object) entry
    };
    return (bool)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "B'A^Ol0.I4", args);
  }

  public int CompareEntries(string first, string second)
  {
    object[] args = new object[3]
    {
      (object) this,
      (object) first,
      (object) second
    };
    return (int)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "#O(XEl0.I3", args);
  }

  private bool MatchEntry(string first, string second, string third)
  {
    object[] args = new object[4]
    {
      (object) this,
      (object) first,
      (object) second,
      (object) third
    };
    return (bool)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "j65t\"l0.I'", args);
  }

  public string ResolveEntry(string entry)
  {
    object[] args = new object[2]
    {
      (object) this,
      (object) entry
    };
    return (string)ActionDispatcher.lus().doz(ActionDispatcher.luq(), "8a,X2l0.I*", args);
  }
}
internal sealed class FallbackDeriveBytes : DeriveBytes
{
  private static volatile bool fallbackOnly = false;

  private DeriveBytes inner;

  private readonly byte[] password;

  private readonly byte[] salt;

  private readonly int iterations;

  public FallbackDeriveBytes(byte[] password, byte[] salt, int iterations)
  {
    this.password = password;
    this.salt = salt;
    this.iterations = iterations;
    if (!fallbackOnly)
    {
      try
      {
        inner = new Rfc2898DeriveBytes(password, salt, iterations);
      }
      catch
      {
        fallbackOnly = true;
      }
    }
    if (inner == null)
      inner = new Pbkdf1DeriveBytes(password, salt, iterations);
  }

  public override byte[] GetBytes(int cb)
  {
    byte[] result = null;
    if (!fallbackOnly)
    {
      try
      {
        result = inner.GetBytes(cb);
      }
      catch
      {
        fallbackOnly = true;
      }
    }
    if (result == null)
    {
      inner = new Pbkdf1DeriveBytes(password, salt, iterations);
      result = inner.GetBytes(cb);
    }
    return result;
  }

  public override void Reset()
  {
    throw new NotSupportedException();
  }
}
internal sealed class PrefixedBlockCodec : BlockTransform
{
  public PrefixedBlockCodec(byte[] data, long seed) : base(data, seed)
  {
  }

  public byte[] ReadBlock(ByteSource source, BlockOptions options)
  {
    byte[] header = new byte[4];
    ReadFully(source, header, 0, new int?(header.Length));
    int length = BlockTransform.luk(luk(header, false), 0);
    int blockSize = BlockTransform.lul(length);
    int remaining = blockSize - 4;
    byte[] block = new byte[blockSize];
    ReadFully(source, block, 4, new int?(remaining));
    System.Buffer.BlockCopy(header, 0, block, 0, 4);
    byte[] decoded = luk(block, false);
    byte[] result = new byte[length];
    System.Buffer.BlockCopy(decoded, 4, result, 0, length);
    return result;
  }

  public byte[] Unwrap(byte[] data)
  {
    byte[] decoded = luk(data, false);
    int length = BlockTransform.luk(decoded, 0);
    byte[] result = new byte[length];
    System.Buffer.BlockCopy(decoded, 4, result, 0, length);
    return result;
  }

  private static void ReadFully(ByteSource source, byte[] buffer, int offset, int? count)
  {
    int? requested = count;
    int remaining = requested.HasValue ? requested.GetValueOrDefault() : buffer.Length - offset;
    int read;
    while ((read = source.__nec25096de948e1f3571cf159(buffer, offset, remaining)) > 0)
    {
      offset += read;
      remaining -= read;
    }
  }
}

internal sealed class FieldValueNode : StateBase
{
  private object value;

  private FieldInfo field;

  private StateBase next;

  public FieldValueNode(FieldInfo field, object value) : this()
  {
    SetField(field);
    SetValue(value);
  }

  public FieldValueNode(FieldInfo field, object value, StateBase next) : this(field, value)
  {
    SetNext(next);
  }

  private FieldValueNode() : base(18)
  {
  }

  public object ReadValue()
  {
    return value;
  }

  private void SetValue(object newValue)
  {
    value = newValue;
  }

  public FieldInfo GetField()
  {
    return field;
  }

  private void SetField(FieldInfo newField)
  {
    field = newField;
  }

  public StateBase GetNext()
  {
    return next;
  }

  private void SetNext(StateBase newNext)
  {
    next = newNext;
  }

  public override IState __nfc653cb15d6422ceaad57ac9(IState other)
  {
    crl(other.yvt());
    if (other.crl() == 18)
    {
      FieldValueNode source = (FieldValueNode)other;
      SetValue(source.ReadValue());
      SetField(source.GetField());
    }
    else
    {
      throw new ArgumentOutOfRangeException();
    }
    return this;
  }

  public override IState __nec59d7736842d5807f689ffd()
  {
    FieldValueNode copy = new FieldValueNode();
    copy.SetValue(ReadValue());
    copy.SetField(GetField());
    copy.SetNext(GetNext());
    copy.crl(yvt());
    return copy;
  }
}

public sealed class NoticeForm : XtraForm
{
  private bool closeAllowed = false;

  private System.ComponentModel.IContainer components;

  private LabelControl titleLabel;

  private LabelControl step1Label;

  private LabelControl step1Marker;

  private LabelControl step2Label;

  private LabelControl step2Marker;

  private LabelControl step3Label;

  private LabelControl step3Marker;

  private LabelControl step4Marker;

  private LabelControl step4Label;

  private LabelControl step6Marker;

  private LabelControl step6Label;

  private LabelControl step7Marker;

  private LabelControl step7Label;

  private SimpleButton confirmButton;

  private LabelControl step5Marker;

  private LabelControl step5Label;

  public NoticeForm()
  {
    InitializeComponent();
  }

  private void UpdateFirstStepText()
  {
    step1Label.Text = StringTable.goq(-1823375516);
  }

  private void ConfirmButton_Click(object sender, System.EventArgs e)
  {
    closeAllowed = true;
    RecordConfirmation();
    Close();
  }

  private void NoticeForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
  {
    if (!closeAllowed)
      e.Cancel = true;
  }

  private void RecordConfirmation()
  {
    RunTracker.IncrementRunCounter();
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.titleLabel = new DevExpress.XtraEditors.LabelControl();
    this.step1Label = new DevExpress.XtraEditors.LabelControl();
    this.step1Marker = new DevExpress.XtraEditors.LabelControl();
    this.step2Label = new DevExpress.XtraEditors.LabelControl();
    this.step2Marker = new DevExpress.XtraEditors.LabelControl();
    this.step3Label = new DevExpress.XtraEditors.LabelControl();
    this.step3Marker = new DevExpress.XtraEditors.LabelControl();
    this.step4Marker = new DevExpress.XtraEditors.LabelControl();
    this.step4Label = new DevExpress.XtraEditors.LabelControl();
    this.step6Marker = new DevExpress.XtraEditors.LabelControl();
    this.step6Label = new DevExpress.XtraEditors.LabelControl();
    this.step7Marker = new DevExpress.XtraEditors.LabelControl();
    this.step7Label = new DevExpress.XtraEditors.LabelControl();
    this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
    this.step5Marker = new DevExpress.XtraEditors.LabelControl();
    this.step5Label = new DevExpress.XtraEditors.LabelControl();
    this.SuspendLayout();
    this.titleLabel.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.titleLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    this.titleLabel.Location = new System.Drawing.Point(35, 12);
    this.titleLabel.Name = StringTable.goq(-1823356417);
    this.titleLabel.Size = new System.Drawing.Size(358, 19);
    this.titleLabel.TabIndex = 2;
    this.titleLabel.Text = StringTable.goq(-1823375559);
    this.step1Label.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step1Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
    this.step1Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.step1Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    this.step1Label.Location = new System.Drawing.Point(50, 29);
    this.step1Label.Name = StringTable.goq(-1823375599);
    this.step1Label.Size = new System.Drawing.Size(356, 54);
    this.step1Label.TabIndex = 3;
    this.step1Label.Text = StringTable.goq(-1823375616);
    this.step1Marker.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step1Marker.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.step1Marker.Location = new System.Drawing.Point(17, 32);
    this.step1Marker.Name = StringTable.goq(-1823356537);
    this.step1Marker.Size = new System.Drawing.Size(27, 39);
    this.step1Marker.TabIndex = 4;
    this.step1Marker.Text = StringTable.goq(-1823377355);
    this.step2Label.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step2Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
    this.step2Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.step2Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    this.step2Label.Location = new System.Drawing.Point(50, 76);
    this.step2Label.Name = StringTable.goq(-1823356481);
    this.step2Label.Size = new System.Drawing.Size(356, 81);
    this.step2Label.TabIndex = 5;
    this.step2Label.Text = StringTable.goq(-1823375414);
    this.step2Marker.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step2Marker.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.step2Marker.Location = new System.Drawing.Point(17, 65);
    this.step2Marker.Name = StringTable.goq(-1823356906);
    this.step2Marker.Size = new System.Drawing.Size(27, 39);
    this.step2Marker.TabIndex = 6;
    this.step2Marker.Text = StringTable.goq(-1823376984);
    this.step3Label.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step3Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
    this.step3Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.step3Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    this.step3Label.Location = new System.Drawing.Point(50, 158);
    this.step3Label.Name = StringTable.goq(-1823350657);
    this.step3Label.Size = new System.Drawing.Size(356, 47);
    this.step3Label.TabIndex = 7;
    this.step3Label.Text = StringTable.goq(-1823375852);
    this.step3Marker.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step3Marker.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.step3Marker.Location = new System.Drawing.Point(17, 149);
    this.step3Marker.Name = StringTable.goq(-1823350467);
    this.step3Marker.Size = new System.Drawing.Size(27, 39);
    this.step3Marker.TabIndex = 8;
    this.step3Marker.Text = StringTable.goq(-1823377681);
    this.step4Marker.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step4Marker.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.step4Marker.Location = new System.Drawing.Point(15, 194);
    this.step4Marker.Name = StringTable.goq(-1823372792);
    this.step4Marker.Size = new System.Drawing.Size(27, 39);
    this.step4Marker.TabIndex = 10;
    this.step4Marker.Text = StringTable.goq(-1823377499);
    this.step4Label.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step4Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
    this.step4Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.step4Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    this.step4Label.Location = new System.Drawing.Point(48, 203);
    this.step4Label.Name = StringTable.goq(-1823350368);
    this.step4Label.Size = new System.Drawing.Size(356, 47);
    this.step4Label.TabIndex = 9;
    this.step4Label.Text = StringTable.goq(-1823375696);
    this.step6Marker.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step6Marker.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.step6Marker.Location = new System.Drawing.Point(15, 287);
    this.step6Marker.Name = StringTable.goq(-1823372749);
    this.step6Marker.Size = new System.Drawing.Size(27, 39);
    this.step6Marker.TabIndex = 12;
    this.step6Marker.Text = StringTable.goq(-1823383193);
    this.step6Label.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step6Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
    this.step6Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.step6Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    this.step6Label.Location = new System.Drawing.Point(48, 296);
    this.step6Label.Name = StringTable.goq(-1823383188);
    this.step6Label.Size = new System.Drawing.Size(356, 59);
    this.step6Label.TabIndex = 11;
    this.step6Label.Text = StringTable.goq(-1823383231);
    this.step7Marker.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step7Marker.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.step7Marker.Location = new System.Drawing.Point(15, 348);
    this.step7Marker.Name = StringTable.goq(-1823367147);
    this.step7Marker.Size = new System.Drawing.Size(27, 39);
    this.step7Marker.TabIndex = 14;
    this.step7Marker.Text = StringTable.goq(-1823383100);
    this.step7Label.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step7Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
    this.step7Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.step7Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    this.step7Label.Location = new System.Drawing.Point(48, 357);
    this.step7Label.Name = StringTable.goq(-1823383091);
    this.step7Label.Size = new System.Drawing.Size(356, 78);
    this.step7Label.TabIndex = 13;
    this.step7Label.Text = StringTable.goq(-1823383130);
    this.confirmButton.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.confirmButton.Appearance.ForeColor = System.Drawing.Color.Red;
    this.confirmButton.Appearance.Options.UseFont = true;
    this.confirmButton.Appearance.Options.UseForeColor = true;
    this.confirmButton.Appearance.Options.UseTextOptions = true;
    this.confirmButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.confirmButton.Location = new System.Drawing.Point(17, 438);
    this.confirmButton.Name = StringTable.goq(-1823377596);
    this.confirmButton.Size = new System.Drawing.Size(414, 70);
    this.confirmButton.TabIndex = 15;
    this.confirmButton.Text = StringTable.goq(-1823383325);
    this.confirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
    this.step5Marker.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step5Marker.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.step5Marker.Location = new System.Drawing.Point(15, 236);
    this.step5Marker.Name = StringTable.goq(-1823383363);
    this.step5Marker.Size = new System.Drawing.Size(27, 39);
    this.step5Marker.TabIndex = 17;
    this.step5Marker.Text = StringTable.goq(-1823383402);
    this.step5Label.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.step5Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
    this.step5Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.step5Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    this.step5Label.Location = new System.Drawing.Point(48, 246);
    this.step5Label.Name = StringTable.goq(-1823372562);
    this.step5Label.Size = new System.Drawing.Size(383, 47);
    this.step5Label.TabIndex = 16;
    this.step5Label.Text = StringTable.goq(-1823383393);
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(443, 515);
    this.Controls.Add(this.step5Marker);
    this.Controls.Add(this.step5Label);
    this.Controls.Add(this.confirmButton);
    this.Controls.Add(this.step7Marker);
    this.Controls.Add(this.step7Label);
    this.Controls.Add(this.step6Marker);
    this.Controls.Add(this.step6Label);
    this.Controls.Add(this.step4Marker);
    this.Controls.Add(this.step4Label);
    this.Controls.Add(this.step3Marker);
    this.Controls.Add(this.step3Label);
    this.Controls.Add(this.step2Marker);
    this.Controls.Add(this.step2Label);
    this.Controls.Add(this.step1Marker);
    this.Controls.Add(this.step1Label);
    this.Controls.Add(this.titleLabel);
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = StringTable.goq(-1823382763);
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.Text = StringTable.goq(-1823382776);
    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NoticeForm_FormClosing);
    this.ResumeLayout(false);
    this.PerformLayout();

  }
}
