/*
 * Lets staff view and change a set of keyed values for one selected group, with each value held in
 * its own dropdown editor spread across six tabs. The constructor fills every editor's list
 * through LookupBinder and the group list through ComboBinder, and preselects a group. When the
 * group changes, or the add dialog closes, LoadParameters queries that group's rows into the
 * values dictionary and ShowValues copies each key's value into its editor. SaveParameters goes
 * the other way: it queues one entry per editor with the same key, the editor's current value and
 * the group text, then runs the batch and refreshes shared lookup tables. The values dictionary is
 * the only state that loading and display share, so LoadParameters must run before ShowValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

/// <summary>
/// All database work goes through the single queryRunner field. LoadParameters and SaveParameters
/// each build their statement with a run of ofu calls on it before it executes, and both are
/// reached only from event handlers.
/// </summary>
public sealed class ParameterEditorForm : XtraForm
{
    /// <summary>
    /// Shared by LoadParameters and SaveParameters. Each one makes its ofu calls in a fixed
    /// sequence on this instance before executing, so no other ofu call should be placed inside
    /// either sequence.
    /// </summary>
    private QueryRunner queryRunner;
    /// <summary>
    /// Fills each LookUpEdit's dropdown. InitializeLookups uses it at construction and
    /// RefreshButton_Click uses it again with the same editors and arguments.
    /// </summary>
    private LookupBinder lookupBinder;
    /// <summary>
    /// Fills only the group combo, and only in InitializeLookups. It is built with the same
    /// ConnectionSettings.wgc value as queryRunner.
    /// </summary>
    private ComboBinder comboBinder;
    /// <summary>
    /// Dispose releases this only when it is not null.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Docked to fill the space between topPanel and bottomPanel, and holds the six tab pages in
    /// order tabPage1 to tabPage6.
    /// </summary>
    private XtraTabControl tabControl;
    private XtraTabPage tabPage1;
    private XtraTabPage tabPage2;
    private XtraTabPage tabPage3;
    private XtraTabPage tabPage4;
    private XtraTabPage tabPage5;
    private XtraTabPage tabPage6;
    private Panel bottomPanel;
    private Panel rightButtonPanel;
    private Panel topPanel;
    private SimpleButton saveButton;
    private SimpleButton closeButton;
    private SimpleButton addButton;
    private SimpleButton refreshButton;
    private LabelControl groupLabel;
    private ComboBoxEdit groupComboBox;
    /// <summary>
    /// Each of the 71 editors holds one stored value. The key for each editor is fixed only by
    /// matching pairs in ShowValues and SaveParameters, so adding, removing or re-keying an editor
    /// means editing both methods, and InitializeLookups and RefreshButton_Click for its list.
    /// </summary>
    private LookUpEdit lookUpEdit1;
    private LookUpEdit lookUpEdit2;
    private LookUpEdit lookUpEdit3;
    private LookUpEdit lookUpEdit4;
    private LookUpEdit lookUpEdit5;
    private LookUpEdit lookUpEdit6;
    private LookUpEdit lookUpEdit7;
    private LookUpEdit lookUpEdit8;
    private LookUpEdit lookUpEdit9;
    private LookUpEdit lookUpEdit10;
    private LookUpEdit lookUpEdit11;
    private LookUpEdit lookUpEdit12;
    private LookUpEdit lookUpEdit13;
    private LookUpEdit lookUpEdit14;
    private LookUpEdit lookUpEdit15;
    private LookUpEdit lookUpEdit16;
    private LookUpEdit lookUpEdit17;
    private LookUpEdit lookUpEdit18;
    private LookUpEdit lookUpEdit19;
    private LookUpEdit lookUpEdit20;
    private LookUpEdit lookUpEdit21;
    private LookUpEdit lookUpEdit22;
    private LookUpEdit lookUpEdit23;
    private LookUpEdit lookUpEdit24;
    private LookUpEdit lookUpEdit25;
    private LookUpEdit lookUpEdit26;
    private LookUpEdit lookUpEdit27;
    private LookUpEdit lookUpEdit28;
    private LookUpEdit lookUpEdit29;
    private LookUpEdit lookUpEdit30;
    private LookUpEdit lookUpEdit31;
    private LookUpEdit lookUpEdit32;
    private LookUpEdit lookUpEdit33;
    private LookUpEdit lookUpEdit34;
    private LookUpEdit lookUpEdit35;
    private LookUpEdit lookUpEdit36;
    private LookUpEdit lookUpEdit37;
    private LookUpEdit lookUpEdit38;
    private LookUpEdit lookUpEdit39;
    private LookUpEdit lookUpEdit40;
    private LookUpEdit lookUpEdit41;
    private LookUpEdit lookUpEdit42;
    private LookUpEdit lookUpEdit43;
    private LookUpEdit lookUpEdit44;
    private LookUpEdit lookUpEdit45;
    private LookUpEdit lookUpEdit46;
    private LookUpEdit lookUpEdit47;
    private LookUpEdit lookUpEdit48;
    private LookUpEdit lookUpEdit49;
    private LookUpEdit lookUpEdit50;
    private LookUpEdit lookUpEdit51;
    private LookUpEdit lookUpEdit52;
    private LookUpEdit lookUpEdit53;
    private LookUpEdit lookUpEdit54;
    private LookUpEdit lookUpEdit55;
    private LookUpEdit lookUpEdit56;
    private LookUpEdit lookUpEdit57;
    private LookUpEdit lookUpEdit58;
    private LookUpEdit lookUpEdit59;
    private LookUpEdit lookUpEdit60;
    private LookUpEdit lookUpEdit61;
    private LookUpEdit lookUpEdit62;
    private LookUpEdit lookUpEdit63;
    private LookUpEdit lookUpEdit64;
    private LookUpEdit lookUpEdit65;
    private LookUpEdit lookUpEdit66;
    private LookUpEdit lookUpEdit67;
    private LookUpEdit lookUpEdit68;
    private LookUpEdit lookUpEdit69;
    private LookUpEdit lookUpEdit70;
    private LookUpEdit lookUpEdit71;
    /// <summary>
    /// Captions and fixed layout for the editors; some heading labels use a bold font. Several
    /// labels share one StringTable caption entry, so the same caption appears beside more than one
    /// editor.
    /// </summary>
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private Label label8;
    private Label label9;
    private Label label10;
    private Label label11;
    private Label label12;
    private Label label13;
    private Label label14;
    private Label label15;
    private Label label16;
    private Label label17;
    private Label label18;
    private Label label19;
    private Label label20;
    private Label label21;
    private Label label22;
    private Label label23;
    private Label label24;
    private Label label25;
    private Label label26;
    private Label label27;
    private Label label28;
    private Label label29;
    private Label label30;
    private Label label31;
    private Label label32;
    private Label label33;
    private Label label34;
    private Label label35;
    private Label label36;
    private Label label37;
    private Label label38;
    private Label label39;
    private Label label40;
    private Label label41;
    private Label label42;
    private Label label43;
    private Label label44;
    private Label label45;
    private Label label46;
    private Label label47;
    private Label label48;
    private Label label49;
    private Label label50;
    private Label label51;
    private Label label52;
    private Label label53;
    private Label label54;
    private Label label55;
    private Label label56;
    private Label label57;
    private Label label58;
    private Label label59;
    private Label label60;
    private Label label61;
    private Label label62;
    private Label label63;
    private Label label64;
    private Label label65;
    private Label label66;
    private Label label67;
    private Label label68;
    private Label label69;
    private Label label70;
    private Label label71;
    private Label label72;
    private Label label73;
    private Label label74;
    private Label label75;
    private Label label76;
    private Label label77;
    private Label label78;
    private Label label79;
    private Label label80;
    private Label label81;
    private Label label82;
    private Label label83;
    private Label label84;
    /// <summary>
    /// Row count at which LoadParameters disables addButton. With 55 rows loaded the button stays
    /// enabled; with 56 or more it is disabled.
    /// </summary>
    private int maxEntries = 56;
    /// <summary>
    /// The same StringTable entry that LoadParameters reads into its local tableName.
    /// SaveParameters passes this field with CommandOption.Update, so loading and saving use the
    /// same table.
    /// </summary>
    private string parameterTable = StringTable.goq(-1823348826);
    /// <summary>
    /// Key-to-value cache for the group loaded most recently. LoadParameters clears and refills it,
    /// and it is read only through GetValue, so ShowValues sees the last successful load, or an
    /// empty cache after a failed one.
    /// </summary>
    private Dictionary<string, string> values = new Dictionary<string, string>();

    /// <summary>
    /// The order matters: the controls must exist and the helpers must be built before
    /// InitializeLookups uses them. An earlier call would hit null fields.
    /// </summary>
    public ParameterEditorForm()
    {
        // Creates every control that InitializeLookups and the event handlers refer to, so it has
        // to run first.
        this.InitializeComponent();
        // queryRunner and comboBinder share ConnectionSettings.wgc. lookupBinder takes no
        // arguments.
        this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
        this.lookupBinder = new LookupBinder();
        this.comboBinder = new ComboBinder(ConnectionSettings.wgc);
        this.InitializeLookups();
    }

    /// <summary>
    /// Reloads the values cache for one group and updates addButton. Three ofu calls on the shared
    /// runner set the statement, bind the group and run it into dataTable. Each row then adds one
    /// converted key/value pair, and the row count is compared with maxEntries. Both return paths
    /// give back the local result, which is string.Empty.
    /// </summary>
    private string LoadParameters(string group)
    {
        int count;
        DataTable dataTable;
        string result;
        // Same StringTable entry as the parameterTable field. It is the table argument of the ofu
        // call that fills dataTable.
        string tableName = StringTable.goq(-1823348826);
        result = string.Empty;
        count = 0;
        // The statement is set first, then the group is passed with its own StringTable entry,
        // then the query runs. The group value is the caller's groupComboBox.Text.
        this.queryRunner.ofu(StringTable.goq(-1823348840));
        this.queryRunner.ofu(StringTable.goq(-1823345492), group);
        // Starts as null and is filled through the ref argument below. On the early-return path it
        // is never read.
        dataTable = null;
        // A positive result from ofu clears values, disables saveButton and returns. A later
        // ShowValues then shows empty editors, which cannot be saved under this group, and
        // addButton keeps its old Enabled state.
        if (this.queryRunner.ofu(tableName, ref dataTable) > 0)
        {
            this.values.Clear();
            this.saveButton.Enabled = false;
            return result;
        }
        // Cleared before the rows are added, so keys from the previous group never carry into
        // this one.
        this.values.Clear();
        this.saveButton.Enabled = true;
        // An empty result leaves values empty and count at 0. ShowValues then sets every editor to
        // string.Empty, and addButton is enabled because 0 < 56.
        foreach (DataRow dataRow in dataTable.Rows)
        {
            // Both the key column and the value column pass through ValueConverter.yqk and then
            // aat. The value column's StringTable entry is the same one SaveParameters passes
            // first in its column call. If two rows produce the same key, Dictionary.Add throws
            // ArgumentException and the load stops with values only partly filled.
            this.values.Add(ValueConverter.aat(ValueConverter.yqk(dataRow[StringTable.goq(-1823349163)])), ValueConverter.aat(ValueConverter.yqk(dataRow[StringTable.goq(-1823345149)])));
            count++;
        }
        // Example: 40 rows gives count 40, which is below 56, so adding stays possible. 56 rows
        // fails the test and addButton is disabled.
        if (count < this.maxEntries)
        {
            this.addButton.Enabled = true;
        }
        else
        {
            this.addButton.Enabled = false;
        }
        // Drops the local reference to the table before returning.
        dataTable = null;
        return result;
    }

    /// <summary>
    /// Returns the cached value for key, or string.Empty when that key was not loaded for this
    /// group. A missing key therefore sets the editor to an empty string instead of leaving the
    /// last group's choice, and the empty NullText shows it as blank.
    /// </summary>
    private string GetValue(string key)
    {
        // Overwritten by TryGetValue, so this initial value is never what gets returned.
        string value = string.Empty;
        string result = string.Empty;
        if (this.values.TryGetValue(key, out value))
        {
            result = value;
        }
        return result;
    }

    /// <summary>
    /// Runs once from the constructor. It fills and presets the group combo, then fills each
    /// editor's list. The second argument is a StringTable entry shared by several editors (for
    /// example lookUpEdit7, 11, 22 and 23 all pass -1823344838), or string.Empty for most editors.
    /// RefreshButton_Click repeats the editor part exactly.
    /// </summary>
    private void InitializeLookups()
    {
        // The combo is filled before the preset group is assigned below.
        this.comboBinder.mli(this.groupComboBox);
        // Presets the group from AppSettings.crt. LoadParameters, SaveParameters and
        // AddButton_Click all use the combo's Text as the group.
        this.groupComboBox.EditValue = AppSettings.crt;
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit9, StringTable.goq(-1823358155));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit8, StringTable.goq(-1823358195));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit7, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit6, StringTable.goq(-1823358195));
        // Editors that get string.Empty still go through FillLookUpWithDescriptions, so every
        // editor is handled by the binder.
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit2, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit5, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit4, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit3, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit1, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit21, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit20, StringTable.goq(-1823358179));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit23, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit24, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit22, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit13, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit11, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit61, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit60, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit62, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit58, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit57, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit59, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit16, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit15, StringTable.goq(-1823358179));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit18, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit19, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit17, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit10, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit53, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit52, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit55, StringTable.goq(-1823358179));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit56, StringTable.goq(-1823358195));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit54, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit46, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit35, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit36, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit29, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit33, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit31, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit27, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit48, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit47, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit50, StringTable.goq(-1823358179));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit51, StringTable.goq(-1823358195));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit49, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit45, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit25, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit41, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit40, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit38, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit28, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit43, StringTable.goq(-1823358179));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit44, StringTable.goq(-1823358195));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit42, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit39, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit37, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit30, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit26, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit66, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit65, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit64, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit63, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit71, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit70, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit69, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit68, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit67, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit14, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit34, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit12, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit32, string.Empty);
    }

    /// <summary>
    /// Copies the cached values into the editors by key, with GetValue returning string.Empty for
    /// absent keys. Each StringTable id here is the same one SaveParameters writes for the same
    /// editor; for example, -1823349174 goes with lookUpEdit9 in both. It only reads values, so it
    /// must follow LoadParameters.
    /// </summary>
    private void ShowValues()
    {
        this.lookUpEdit9.EditValue = this.GetValue(StringTable.goq(-1823349174));
        this.lookUpEdit8.EditValue = this.GetValue(StringTable.goq(-1823349191));
        this.lookUpEdit6.EditValue = this.GetValue(StringTable.goq(-1823349203));
        this.lookUpEdit7.EditValue = this.GetValue(StringTable.goq(-1823349247));
        this.lookUpEdit2.EditValue = this.GetValue(StringTable.goq(-1823349003));
        this.lookUpEdit5.EditValue = this.GetValue(StringTable.goq(-1823349039));
        this.lookUpEdit4.EditValue = this.GetValue(StringTable.goq(-1823349050));
        this.lookUpEdit3.EditValue = this.GetValue(StringTable.goq(-1823349065));
        this.lookUpEdit1.EditValue = this.GetValue(StringTable.goq(-1823349084));
        this.lookUpEdit21.EditValue = this.GetValue(StringTable.goq(-1823349099));
        this.lookUpEdit20.EditValue = this.GetValue(StringTable.goq(-1823349106));
        this.lookUpEdit23.EditValue = this.GetValue(StringTable.goq(-1823348384));
        this.lookUpEdit24.EditValue = this.GetValue(StringTable.goq(-1823348395));
        this.lookUpEdit22.EditValue = this.GetValue(StringTable.goq(-1823348408));
        this.lookUpEdit13.EditValue = this.GetValue(StringTable.goq(-1823348419));
        // lookUpEdit11 is hidden by InitializeComponent but still receives its value here, and
        // SaveParameters still writes it back.
        this.lookUpEdit11.EditValue = this.GetValue(StringTable.goq(-1823348461));
        this.lookUpEdit16.EditValue = this.GetValue(StringTable.goq(-1823348470));
        this.lookUpEdit15.EditValue = this.GetValue(StringTable.goq(-1823348231));
        this.lookUpEdit18.EditValue = this.GetValue(StringTable.goq(-1823348243));
        this.lookUpEdit19.EditValue = this.GetValue(StringTable.goq(-1823348288));
        this.lookUpEdit17.EditValue = this.GetValue(StringTable.goq(-1823348303));
        // lookUpEdit10 is also hidden and is loaded and saved like the visible editors.
        this.lookUpEdit10.EditValue = this.GetValue(StringTable.goq(-1823348316));
        // The editors from here through lookUpEdit59 (57 to 62) are on tabPage4, which
        // InitializeComponent hides with PageVisible false. Users cannot reach them, but they are
        // still filled here and written by SaveParameters.
        this.lookUpEdit61.EditValue = this.GetValue(StringTable.goq(-1823348327));
        this.lookUpEdit60.EditValue = this.GetValue(StringTable.goq(-1823348340));
        this.lookUpEdit62.EditValue = this.GetValue(StringTable.goq(-1823348640));
        this.lookUpEdit58.EditValue = this.GetValue(StringTable.goq(-1823348649));
        this.lookUpEdit57.EditValue = this.GetValue(StringTable.goq(-1823348661));
        this.lookUpEdit59.EditValue = this.GetValue(StringTable.goq(-1823348676));
        this.lookUpEdit53.EditValue = this.GetValue(StringTable.goq(-1823348720));
        this.lookUpEdit52.EditValue = this.GetValue(StringTable.goq(-1823348731));
        this.lookUpEdit55.EditValue = this.GetValue(StringTable.goq(-1823348481));
        this.lookUpEdit56.EditValue = this.GetValue(StringTable.goq(-1823348528));
        this.lookUpEdit54.EditValue = this.GetValue(StringTable.goq(-1823348537));
        this.lookUpEdit46.EditValue = this.GetValue(StringTable.goq(-1823348552));
        this.lookUpEdit35.EditValue = this.GetValue(StringTable.goq(-1823348590));
        this.lookUpEdit36.EditValue = this.GetValue(StringTable.goq(-1823348601));
        this.lookUpEdit29.EditValue = this.GetValue(StringTable.goq(-1823347851));
        this.lookUpEdit33.EditValue = this.GetValue(StringTable.goq(-1823347857));
        this.lookUpEdit31.EditValue = this.GetValue(StringTable.goq(-1823347875));
        // lookUpEdit27, and below lookUpEdit25 and lookUpEdit26, are hidden controls on tabPage3
        // that still take part in load and save.
        this.lookUpEdit27.EditValue = this.GetValue(StringTable.goq(-1823347908));
        this.lookUpEdit48.EditValue = this.GetValue(StringTable.goq(-1823347945));
        this.lookUpEdit47.EditValue = this.GetValue(StringTable.goq(-1823347958));
        this.lookUpEdit50.EditValue = this.GetValue(StringTable.goq(-1823347714));
        this.lookUpEdit51.EditValue = this.GetValue(StringTable.goq(-1823347731));
        this.lookUpEdit49.EditValue = this.GetValue(StringTable.goq(-1823347774));
        this.lookUpEdit45.EditValue = this.GetValue(StringTable.goq(-1823347791));
        this.lookUpEdit25.EditValue = this.GetValue(StringTable.goq(-1823347803));
        this.lookUpEdit41.EditValue = this.GetValue(StringTable.goq(-1823347810));
        this.lookUpEdit40.EditValue = this.GetValue(StringTable.goq(-1823348110));
        this.lookUpEdit38.EditValue = this.GetValue(StringTable.goq(-1823348122));
        this.lookUpEdit28.EditValue = this.GetValue(StringTable.goq(-1823348137));
        this.lookUpEdit43.EditValue = this.GetValue(StringTable.goq(-1823348152));
        this.lookUpEdit44.EditValue = this.GetValue(StringTable.goq(-1823348164));
        this.lookUpEdit42.EditValue = this.GetValue(StringTable.goq(-1823348206));
        this.lookUpEdit39.EditValue = this.GetValue(StringTable.goq(-1823348218));
        this.lookUpEdit37.EditValue = this.GetValue(StringTable.goq(-1823347973));
        this.lookUpEdit30.EditValue = this.GetValue(StringTable.goq(-1823347988));
        this.lookUpEdit26.EditValue = this.GetValue(StringTable.goq(-1823348018));
        this.lookUpEdit66.EditValue = this.GetValue(StringTable.goq(-1823348064));
        this.lookUpEdit65.EditValue = this.GetValue(StringTable.goq(-1823348079));
        this.lookUpEdit64.EditValue = this.GetValue(StringTable.goq(-1823348090));
        this.lookUpEdit63.EditValue = this.GetValue(StringTable.goq(-1823347336));
        this.lookUpEdit71.EditValue = this.GetValue(StringTable.goq(-1823347374));
        this.lookUpEdit70.EditValue = this.GetValue(StringTable.goq(-1823347390));
        this.lookUpEdit69.EditValue = this.GetValue(StringTable.goq(-1823347402));
        this.lookUpEdit68.EditValue = this.GetValue(StringTable.goq(-1823347414));
        this.lookUpEdit67.EditValue = this.GetValue(StringTable.goq(-1823347425));
        this.lookUpEdit14.EditValue = this.GetValue(StringTable.goq(-1823347210));
        this.lookUpEdit34.EditValue = this.GetValue(StringTable.goq(-1823347226));
        this.lookUpEdit12.EditValue = this.GetValue(StringTable.goq(-1823347242));
        this.lookUpEdit32.EditValue = this.GetValue(StringTable.goq(-1823347257));
    }

    /// <summary>
    /// Writes every editor back for the current group in one batch. A header call sets update mode
    /// and the table. A second call passes three StringTable entries. Then one call per editor
    /// passes the key, the editor's EditValue and groupComboBox.Text, and ofw runs the batch. On
    /// success it shows a message and refreshes LookupTables; on failure it shows the exception
    /// text.
    /// </summary>
    private void SaveParameters()
    {
        // Uses parameterTable, the table LoadParameters reads from. Every ofu call from here up to
        // ofw goes to this same runner in sequence.
        this.queryRunner.ofu(QueryRunner.CommandOption.Update, this.parameterTable);
        // The first argument is the StringTable entry LoadParameters reads as the value column.
        this.queryRunner.ofu(StringTable.goq(-1823345149), StringTable.goq(-1823347276), StringTable.goq(-1823347291));
        // Each editor call passes the key, the editor's EditValue as it is (string.Empty if the
        // stored key was absent at load time), and the group text. The key/editor pairs must match
        // ShowValues one for one, or a value would be written under another editor's key.
        this.queryRunner.ofu(StringTable.goq(-1823349174), this.lookUpEdit9.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823349191), this.lookUpEdit8.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823349203), this.lookUpEdit6.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823349247), this.lookUpEdit7.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823349003), this.lookUpEdit2.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823349039), this.lookUpEdit5.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823349050), this.lookUpEdit4.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823349065), this.lookUpEdit3.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823349084), this.lookUpEdit1.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823349099), this.lookUpEdit21.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823349106), this.lookUpEdit20.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348384), this.lookUpEdit23.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348395), this.lookUpEdit24.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348408), this.lookUpEdit22.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348419), this.lookUpEdit13.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348461), this.lookUpEdit11.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348470), this.lookUpEdit16.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348231), this.lookUpEdit15.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348243), this.lookUpEdit18.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348288), this.lookUpEdit19.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348303), this.lookUpEdit17.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348316), this.lookUpEdit10.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348327), this.lookUpEdit61.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348340), this.lookUpEdit60.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348640), this.lookUpEdit62.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348649), this.lookUpEdit58.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348661), this.lookUpEdit57.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348676), this.lookUpEdit59.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348720), this.lookUpEdit53.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348731), this.lookUpEdit52.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348481), this.lookUpEdit55.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348528), this.lookUpEdit56.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348537), this.lookUpEdit54.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348552), this.lookUpEdit46.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348590), this.lookUpEdit35.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348601), this.lookUpEdit36.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347851), this.lookUpEdit29.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347857), this.lookUpEdit33.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347875), this.lookUpEdit31.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347908), this.lookUpEdit27.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347945), this.lookUpEdit48.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347958), this.lookUpEdit47.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347714), this.lookUpEdit50.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347731), this.lookUpEdit51.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347774), this.lookUpEdit49.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347791), this.lookUpEdit45.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347803), this.lookUpEdit25.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347810), this.lookUpEdit41.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348110), this.lookUpEdit40.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348122), this.lookUpEdit38.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348137), this.lookUpEdit28.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348152), this.lookUpEdit43.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348164), this.lookUpEdit44.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348206), this.lookUpEdit42.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348218), this.lookUpEdit39.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347973), this.lookUpEdit37.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347988), this.lookUpEdit30.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348018), this.lookUpEdit26.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348064), this.lookUpEdit66.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348079), this.lookUpEdit65.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823348090), this.lookUpEdit64.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347336), this.lookUpEdit63.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347374), this.lookUpEdit71.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347390), this.lookUpEdit70.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347402), this.lookUpEdit69.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347414), this.lookUpEdit68.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347425), this.lookUpEdit67.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347210), this.lookUpEdit14.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347226), this.lookUpEdit34.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347242), this.lookUpEdit12.EditValue, this.groupComboBox.Text);
        this.queryRunner.ofu(StringTable.goq(-1823347257), this.lookUpEdit32.EditValue, this.groupComboBox.Text);
        // Only ofw and what follows are inside the try. An exception from the ofu calls above
        // escapes SaveParameters and reaches SaveButton_Click unhandled.
        try
        {
            // If this throws, control jumps to the catch, so neither the success message nor the
            // refresh below runs.
            this.queryRunner.ofw();
            // The caption is StringValues.FirstValue, and the Asterisk icon marks it as
            // information.
            MessageBox.Show(StringTable.goq(-1823347307), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Runs only after a successful ofw, so a failed save leaves the shared lookup tables
            // untouched.
            this.RefreshLookupTables();
        }
        catch (Exception ex)
        {
            // Shows the exception message in an edit dialog. The editors keep the user's unsaved
            // choices, so the save can be tried again.
            DialogLauncher.ShowEditDialog(StringTable.goq(-1823347590), ex.Message);
        }
    }

    /// <summary>
    /// Gets the LookupTables object from apz and calls aqb and then yrv on it, in that order.
    /// Form_Load calls it, and so does each successful save.
    /// </summary>
    private void RefreshLookupTables()
    {
        LookupTables lookupTables = LookupTables.apz();
        lookupTables.aqb();
        lookupTables.yrv();
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// All saving, error display and refresh happen inside SaveParameters; this handler adds
    /// nothing else.
    /// </summary>
    private void SaveButton_Click(object sender, EventArgs e)
    {
        this.SaveParameters();
    }

    /// <summary>
    /// Runs when the form first loads, after the constructor has already filled the editor lists
    /// and preset the group.
    /// </summary>
    private void Form_Load(object sender, EventArgs e)
    {
        this.RefreshLookupTables();
    }

    /// <summary>
    /// ShowDialog blocks until EntryDialog closes. The reload runs whatever the dialog returns, so
    /// entries it wrote show up and addButton is checked again against maxEntries.
    /// </summary>
    private void AddButton_Click(object sender, EventArgs e)
    {
        // The dialog is given the group text at the moment of the click.
        EntryDialog dialog = new EntryDialog(this.groupComboBox.Text);
        dialog.ShowDialog();
        dialog.Dispose();
        this.LoadParameters(this.groupComboBox.Text);
        this.ShowValues();
    }

    /// <summary>
    /// Each group change reloads and redisplays. Unsaved edits made under the previous group are
    /// replaced without warning.
    /// </summary>
    private void GroupComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // If LoadParameters returns early, ShowValues below still runs and shows empty values.
        this.LoadParameters(this.groupComboBox.Text);
        this.ShowValues();
    }

    /// <summary>
    /// Repeats the editor fills from InitializeLookups, with the same editors and the same
    /// StringTable arguments in the same order, but does not touch the group combo. A new editor
    /// must be added to both lists.
    /// </summary>
    private void RefreshButton_Click(object sender, EventArgs e)
    {
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit9, StringTable.goq(-1823358155));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit8, StringTable.goq(-1823358195));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit7, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit6, StringTable.goq(-1823358195));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit2, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit5, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit4, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit3, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit1, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit21, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit20, StringTable.goq(-1823358179));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit23, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit24, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit22, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit13, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit11, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit61, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit60, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit62, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit58, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit57, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit59, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit16, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit15, StringTable.goq(-1823358179));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit18, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit19, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit17, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit10, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit53, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit52, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit55, StringTable.goq(-1823358179));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit56, StringTable.goq(-1823358195));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit54, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit46, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit35, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit36, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit29, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit33, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit31, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit27, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit48, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit47, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit50, StringTable.goq(-1823358179));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit51, StringTable.goq(-1823358195));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit49, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit45, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit25, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit41, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit40, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit38, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit28, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit43, StringTable.goq(-1823358179));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit44, StringTable.goq(-1823358195));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit42, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit39, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit37, StringTable.goq(-1823344838));
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit30, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit26, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit66, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit65, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit64, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit63, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit71, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit70, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit69, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit68, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit67, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit14, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit34, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit12, string.Empty);
        this.lookupBinder.FillLookUpWithDescriptions(this.lookUpEdit32, string.Empty);
    }

    /// <summary>
    /// Follows the standard Form dispose pattern: the owned container is released only on the
    /// disposing path, and the base form is always disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. A 48-pixel top panel holds the group label and combo, a 40-pixel bottom
    /// panel holds the add and refresh buttons plus a right-docked panel with save and close, and
    /// the tab control fills the rest. The group combo uses HideTextEditor, so only list items can
    /// be chosen. tabPage4 is created with PageVisible false, and editors 10, 11, 25, 26 and 27
    /// with their labels are created with Visible false. This is also where Load,
    /// SelectedIndexChanged and the four button Click handlers are wired.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterEditorForm));
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
        this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
        this.label1 = new System.Windows.Forms.Label();
        this.lookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
        this.label2 = new System.Windows.Forms.Label();
        this.lookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.lookUpEdit4 = new DevExpress.XtraEditors.LookUpEdit();
        this.label5 = new System.Windows.Forms.Label();
        this.lookUpEdit5 = new DevExpress.XtraEditors.LookUpEdit();
        this.label6 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.lookUpEdit6 = new DevExpress.XtraEditors.LookUpEdit();
        this.label8 = new System.Windows.Forms.Label();
        this.lookUpEdit7 = new DevExpress.XtraEditors.LookUpEdit();
        this.lookUpEdit8 = new DevExpress.XtraEditors.LookUpEdit();
        this.label9 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.lookUpEdit9 = new DevExpress.XtraEditors.LookUpEdit();
        this.label11 = new System.Windows.Forms.Label();
        this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
        this.lookUpEdit10 = new DevExpress.XtraEditors.LookUpEdit();
        this.label12 = new System.Windows.Forms.Label();
        this.lookUpEdit11 = new DevExpress.XtraEditors.LookUpEdit();
        this.label13 = new System.Windows.Forms.Label();
        this.lookUpEdit12 = new DevExpress.XtraEditors.LookUpEdit();
        this.label14 = new System.Windows.Forms.Label();
        this.lookUpEdit13 = new DevExpress.XtraEditors.LookUpEdit();
        this.label15 = new System.Windows.Forms.Label();
        this.lookUpEdit14 = new DevExpress.XtraEditors.LookUpEdit();
        this.label16 = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.label18 = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.lookUpEdit15 = new DevExpress.XtraEditors.LookUpEdit();
        this.label20 = new System.Windows.Forms.Label();
        this.lookUpEdit16 = new DevExpress.XtraEditors.LookUpEdit();
        this.label21 = new System.Windows.Forms.Label();
        this.lookUpEdit17 = new DevExpress.XtraEditors.LookUpEdit();
        this.lookUpEdit18 = new DevExpress.XtraEditors.LookUpEdit();
        this.label22 = new System.Windows.Forms.Label();
        this.label23 = new System.Windows.Forms.Label();
        this.lookUpEdit19 = new DevExpress.XtraEditors.LookUpEdit();
        this.label24 = new System.Windows.Forms.Label();
        this.lookUpEdit20 = new DevExpress.XtraEditors.LookUpEdit();
        this.label25 = new System.Windows.Forms.Label();
        this.lookUpEdit21 = new DevExpress.XtraEditors.LookUpEdit();
        this.label26 = new System.Windows.Forms.Label();
        this.lookUpEdit22 = new DevExpress.XtraEditors.LookUpEdit();
        this.lookUpEdit23 = new DevExpress.XtraEditors.LookUpEdit();
        this.label27 = new System.Windows.Forms.Label();
        this.label28 = new System.Windows.Forms.Label();
        this.lookUpEdit24 = new DevExpress.XtraEditors.LookUpEdit();
        this.label29 = new System.Windows.Forms.Label();
        this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
        this.lookUpEdit25 = new DevExpress.XtraEditors.LookUpEdit();
        this.label30 = new System.Windows.Forms.Label();
        this.lookUpEdit26 = new DevExpress.XtraEditors.LookUpEdit();
        this.label31 = new System.Windows.Forms.Label();
        this.lookUpEdit27 = new DevExpress.XtraEditors.LookUpEdit();
        this.label32 = new System.Windows.Forms.Label();
        this.lookUpEdit28 = new DevExpress.XtraEditors.LookUpEdit();
        this.label33 = new System.Windows.Forms.Label();
        this.lookUpEdit29 = new DevExpress.XtraEditors.LookUpEdit();
        this.label34 = new System.Windows.Forms.Label();
        this.lookUpEdit30 = new DevExpress.XtraEditors.LookUpEdit();
        this.label35 = new System.Windows.Forms.Label();
        this.lookUpEdit31 = new DevExpress.XtraEditors.LookUpEdit();
        this.label36 = new System.Windows.Forms.Label();
        this.lookUpEdit32 = new DevExpress.XtraEditors.LookUpEdit();
        this.label37 = new System.Windows.Forms.Label();
        this.lookUpEdit33 = new DevExpress.XtraEditors.LookUpEdit();
        this.label38 = new System.Windows.Forms.Label();
        this.lookUpEdit34 = new DevExpress.XtraEditors.LookUpEdit();
        this.label39 = new System.Windows.Forms.Label();
        this.label40 = new System.Windows.Forms.Label();
        this.lookUpEdit35 = new DevExpress.XtraEditors.LookUpEdit();
        this.label41 = new System.Windows.Forms.Label();
        this.lookUpEdit36 = new DevExpress.XtraEditors.LookUpEdit();
        this.label42 = new System.Windows.Forms.Label();
        this.lookUpEdit37 = new DevExpress.XtraEditors.LookUpEdit();
        this.label43 = new System.Windows.Forms.Label();
        this.lookUpEdit38 = new DevExpress.XtraEditors.LookUpEdit();
        this.label44 = new System.Windows.Forms.Label();
        this.lookUpEdit39 = new DevExpress.XtraEditors.LookUpEdit();
        this.label45 = new System.Windows.Forms.Label();
        this.label46 = new System.Windows.Forms.Label();
        this.lookUpEdit40 = new DevExpress.XtraEditors.LookUpEdit();
        this.label47 = new System.Windows.Forms.Label();
        this.lookUpEdit41 = new DevExpress.XtraEditors.LookUpEdit();
        this.label48 = new System.Windows.Forms.Label();
        this.lookUpEdit42 = new DevExpress.XtraEditors.LookUpEdit();
        this.lookUpEdit43 = new DevExpress.XtraEditors.LookUpEdit();
        this.label49 = new System.Windows.Forms.Label();
        this.label50 = new System.Windows.Forms.Label();
        this.lookUpEdit44 = new DevExpress.XtraEditors.LookUpEdit();
        this.label51 = new System.Windows.Forms.Label();
        this.lookUpEdit45 = new DevExpress.XtraEditors.LookUpEdit();
        this.label52 = new System.Windows.Forms.Label();
        this.lookUpEdit46 = new DevExpress.XtraEditors.LookUpEdit();
        this.label53 = new System.Windows.Forms.Label();
        this.label54 = new System.Windows.Forms.Label();
        this.lookUpEdit47 = new DevExpress.XtraEditors.LookUpEdit();
        this.label55 = new System.Windows.Forms.Label();
        this.lookUpEdit48 = new DevExpress.XtraEditors.LookUpEdit();
        this.label56 = new System.Windows.Forms.Label();
        this.lookUpEdit49 = new DevExpress.XtraEditors.LookUpEdit();
        this.lookUpEdit50 = new DevExpress.XtraEditors.LookUpEdit();
        this.label57 = new System.Windows.Forms.Label();
        this.label58 = new System.Windows.Forms.Label();
        this.lookUpEdit51 = new DevExpress.XtraEditors.LookUpEdit();
        this.label59 = new System.Windows.Forms.Label();
        this.label60 = new System.Windows.Forms.Label();
        this.lookUpEdit52 = new DevExpress.XtraEditors.LookUpEdit();
        this.label61 = new System.Windows.Forms.Label();
        this.lookUpEdit53 = new DevExpress.XtraEditors.LookUpEdit();
        this.label62 = new System.Windows.Forms.Label();
        this.lookUpEdit54 = new DevExpress.XtraEditors.LookUpEdit();
        this.lookUpEdit55 = new DevExpress.XtraEditors.LookUpEdit();
        this.label63 = new System.Windows.Forms.Label();
        this.label64 = new System.Windows.Forms.Label();
        this.lookUpEdit56 = new DevExpress.XtraEditors.LookUpEdit();
        this.label65 = new System.Windows.Forms.Label();
        this.tabPage4 = new DevExpress.XtraTab.XtraTabPage();
        this.label66 = new System.Windows.Forms.Label();
        this.lookUpEdit57 = new DevExpress.XtraEditors.LookUpEdit();
        this.label67 = new System.Windows.Forms.Label();
        this.lookUpEdit58 = new DevExpress.XtraEditors.LookUpEdit();
        this.label68 = new System.Windows.Forms.Label();
        this.lookUpEdit59 = new DevExpress.XtraEditors.LookUpEdit();
        this.label69 = new System.Windows.Forms.Label();
        this.label70 = new System.Windows.Forms.Label();
        this.lookUpEdit60 = new DevExpress.XtraEditors.LookUpEdit();
        this.label71 = new System.Windows.Forms.Label();
        this.lookUpEdit61 = new DevExpress.XtraEditors.LookUpEdit();
        this.label72 = new System.Windows.Forms.Label();
        this.lookUpEdit62 = new DevExpress.XtraEditors.LookUpEdit();
        this.label73 = new System.Windows.Forms.Label();
        this.tabPage5 = new DevExpress.XtraTab.XtraTabPage();
        this.lookUpEdit63 = new DevExpress.XtraEditors.LookUpEdit();
        this.label74 = new System.Windows.Forms.Label();
        this.lookUpEdit64 = new DevExpress.XtraEditors.LookUpEdit();
        this.label75 = new System.Windows.Forms.Label();
        this.label76 = new System.Windows.Forms.Label();
        this.lookUpEdit65 = new DevExpress.XtraEditors.LookUpEdit();
        this.label77 = new System.Windows.Forms.Label();
        this.lookUpEdit66 = new DevExpress.XtraEditors.LookUpEdit();
        this.label78 = new System.Windows.Forms.Label();
        this.tabPage6 = new DevExpress.XtraTab.XtraTabPage();
        this.lookUpEdit67 = new DevExpress.XtraEditors.LookUpEdit();
        this.label79 = new System.Windows.Forms.Label();
        this.lookUpEdit68 = new DevExpress.XtraEditors.LookUpEdit();
        this.label80 = new System.Windows.Forms.Label();
        this.lookUpEdit69 = new DevExpress.XtraEditors.LookUpEdit();
        this.label81 = new System.Windows.Forms.Label();
        this.label82 = new System.Windows.Forms.Label();
        this.lookUpEdit70 = new DevExpress.XtraEditors.LookUpEdit();
        this.label83 = new System.Windows.Forms.Label();
        this.lookUpEdit71 = new DevExpress.XtraEditors.LookUpEdit();
        this.label84 = new System.Windows.Forms.Label();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        this.rightButtonPanel = new System.Windows.Forms.Panel();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.topPanel = new System.Windows.Forms.Panel();
        this.groupLabel = new DevExpress.XtraEditors.LabelControl();
        this.groupComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        ((System.ComponentModel.ISupportInitialize)this.tabControl).BeginInit();
        this.tabControl.SuspendLayout();
        this.tabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit3.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit4.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit5.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit6.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit7.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit8.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit9.Properties).BeginInit();
        this.tabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit10.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit11.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit12.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit13.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit14.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit15.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit16.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit17.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit18.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit19.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit20.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit21.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit22.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit23.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit24.Properties).BeginInit();
        this.tabPage3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit25.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit26.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit27.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit28.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit29.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit30.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit31.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit32.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit33.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit34.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit35.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit36.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit37.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit38.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit39.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit40.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit41.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit42.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit43.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit44.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit45.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit46.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit47.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit48.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit49.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit50.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit51.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit52.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit53.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit54.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit55.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit56.Properties).BeginInit();
        this.tabPage4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit57.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit58.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit59.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit60.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit61.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit62.Properties).BeginInit();
        this.tabPage5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit63.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit64.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit65.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit66.Properties).BeginInit();
        this.tabPage6.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit67.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit68.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit69.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit70.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit71.Properties).BeginInit();
        this.bottomPanel.SuspendLayout();
        this.rightButtonPanel.SuspendLayout();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.groupComboBox.Properties).BeginInit();
        this.SuspendLayout();
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Location = new System.Drawing.Point(0, 48);
        this.tabControl.Name = StringTable.goq(-1823347625);
        this.tabControl.SelectedTabPage = this.tabPage1;
        this.tabControl.Size = new System.Drawing.Size(718, 589);
        this.tabControl.TabIndex = 1;
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
        {
        this.tabPage1,
        this.tabPage2,
        this.tabPage3,
        this.tabPage4,
        this.tabPage5,
        this.tabPage6});
        this.tabPage1.Controls.Add(this.lookUpEdit1);
        this.tabPage1.Controls.Add(this.label1);
        this.tabPage1.Controls.Add(this.lookUpEdit2);
        this.tabPage1.Controls.Add(this.label2);
        this.tabPage1.Controls.Add(this.lookUpEdit3);
        this.tabPage1.Controls.Add(this.label3);
        this.tabPage1.Controls.Add(this.label4);
        this.tabPage1.Controls.Add(this.lookUpEdit4);
        this.tabPage1.Controls.Add(this.label5);
        this.tabPage1.Controls.Add(this.lookUpEdit5);
        this.tabPage1.Controls.Add(this.label6);
        this.tabPage1.Controls.Add(this.label7);
        this.tabPage1.Controls.Add(this.lookUpEdit6);
        this.tabPage1.Controls.Add(this.label8);
        this.tabPage1.Controls.Add(this.lookUpEdit7);
        this.tabPage1.Controls.Add(this.lookUpEdit8);
        this.tabPage1.Controls.Add(this.label9);
        this.tabPage1.Controls.Add(this.label10);
        this.tabPage1.Controls.Add(this.lookUpEdit9);
        this.tabPage1.Controls.Add(this.label11);
        this.tabPage1.Name = StringTable.goq(-1823347646);
        this.tabPage1.Size = new System.Drawing.Size(712, 563);
        this.tabPage1.Text = StringTable.goq(-1823347633);
        this.lookUpEdit1.EditValue = string.Empty;
        this.lookUpEdit1.Location = new System.Drawing.Point(143, 311);
        this.lookUpEdit1.Name = StringTable.goq(-1823347649);
        this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit1.Properties.NullText = string.Empty;
        this.lookUpEdit1.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit1.TabIndex = 9;
        this.label1.Location = new System.Drawing.Point(6, 310);
        this.label1.Name = StringTable.goq(-1823347671);
        this.label1.Size = new System.Drawing.Size(135, 20);
        this.label1.TabIndex = 18;
        this.label1.Text = StringTable.goq(-1823347685);
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit2.EditValue = string.Empty;
        this.lookUpEdit2.Location = new System.Drawing.Point(143, 144);
        this.lookUpEdit2.Name = StringTable.goq(-1823347469);
        this.lookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit2.Properties.NullText = string.Empty;
        this.lookUpEdit2.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit2.TabIndex = 5;
        this.label2.Location = new System.Drawing.Point(6, 143);
        this.label2.Name = StringTable.goq(-1823347477);
        this.label2.Size = new System.Drawing.Size(135, 20);
        this.label2.TabIndex = 16;
        this.label2.Text = StringTable.goq(-1823347499);
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit3.EditValue = string.Empty;
        this.lookUpEdit3.Location = new System.Drawing.Point(143, 288);
        this.lookUpEdit3.Name = StringTable.goq(-1823347505);
        this.lookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit3.Properties.NullText = string.Empty;
        this.lookUpEdit3.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit3.TabIndex = 8;
        this.label3.Location = new System.Drawing.Point(6, 287);
        this.label3.Name = StringTable.goq(-1823347527);
        this.label3.Size = new System.Drawing.Size(135, 20);
        this.label3.TabIndex = 14;
        this.label3.Text = StringTable.goq(-1823347541);
        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label4.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label4.Location = new System.Drawing.Point(6, 206);
        this.label4.Name = StringTable.goq(-1823347553);
        this.label4.Size = new System.Drawing.Size(336, 23);
        this.label4.TabIndex = 13;
        this.label4.Text = StringTable.goq(-1823347575);
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit4.EditValue = string.Empty;
        this.lookUpEdit4.Location = new System.Drawing.Point(143, 265);
        this.lookUpEdit4.Name = StringTable.goq(-1823346850);
        this.lookUpEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit4.Properties.NullText = string.Empty;
        this.lookUpEdit4.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit4.TabIndex = 7;
        this.label5.Location = new System.Drawing.Point(6, 264);
        this.label5.Name = StringTable.goq(-1823346872);
        this.label5.Size = new System.Drawing.Size(135, 20);
        this.label5.TabIndex = 11;
        this.label5.Text = StringTable.goq(-1823346886);
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit5.Location = new System.Drawing.Point(143, 242);
        this.lookUpEdit5.Name = StringTable.goq(-1823346898);
        this.lookUpEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit5.Properties.NullText = string.Empty;
        this.lookUpEdit5.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit5.TabIndex = 6;
        this.label6.Location = new System.Drawing.Point(6, 241);
        this.label6.Name = StringTable.goq(-1823346920);
        this.label6.Size = new System.Drawing.Size(135, 20);
        this.label6.TabIndex = 9;
        this.label6.Text = StringTable.goq(-1823346934);
        this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label7.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label7.Location = new System.Drawing.Point(6, 16);
        this.label7.Name = StringTable.goq(-1823346695);
        this.label7.Size = new System.Drawing.Size(336, 23);
        this.label7.TabIndex = 0;
        this.label7.Text = StringTable.goq(-1823346709);
        this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit6.EditValue = string.Empty;
        this.lookUpEdit6.Location = new System.Drawing.Point(143, 98);
        this.lookUpEdit6.Name = StringTable.goq(-1823346746);
        this.lookUpEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit6.Properties.NullText = string.Empty;
        this.lookUpEdit6.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit6.TabIndex = 3;
        this.label8.Location = new System.Drawing.Point(6, 96);
        this.label8.Name = StringTable.goq(-1823346756);
        this.label8.Size = new System.Drawing.Size(135, 20);
        this.label8.TabIndex = 4;
        this.label8.Text = StringTable.goq(-1823346770);
        this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit7.EditValue = string.Empty;
        this.lookUpEdit7.Location = new System.Drawing.Point(143, 121);
        this.lookUpEdit7.Name = StringTable.goq(-1823346810);
        this.lookUpEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit7.Properties.NullText = string.Empty;
        this.lookUpEdit7.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit7.TabIndex = 4;
        this.lookUpEdit8.EditValue = string.Empty;
        this.lookUpEdit8.Location = new System.Drawing.Point(143, 75);
        this.lookUpEdit8.Name = StringTable.goq(-1823347080);
        this.lookUpEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit8.Properties.NullText = string.Empty;
        this.lookUpEdit8.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit8.TabIndex = 2;
        this.label9.Location = new System.Drawing.Point(6, 120);
        this.label9.Name = StringTable.goq(-1823347118);
        this.label9.Size = new System.Drawing.Size(135, 20);
        this.label9.TabIndex = 6;
        this.label9.Text = StringTable.goq(-1823347105);
        this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label10.Location = new System.Drawing.Point(6, 73);
        this.label10.Name = StringTable.goq(-1823347150);
        this.label10.Size = new System.Drawing.Size(135, 20);
        this.label10.TabIndex = 2;
        this.label10.Text = StringTable.goq(-1823347137);
        this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit9.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit9.Name = StringTable.goq(-1823347177);
        this.lookUpEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit9.Properties.NullText = string.Empty;
        this.lookUpEdit9.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit9.TabIndex = 1;
        this.label11.Location = new System.Drawing.Point(6, 50);
        this.label11.Name = StringTable.goq(-1823347194);
        this.label11.Size = new System.Drawing.Size(135, 20);
        this.label11.TabIndex = 0;
        this.label11.Text = StringTable.goq(-1823346957);
        this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.tabPage2.Controls.Add(this.lookUpEdit10);
        this.tabPage2.Controls.Add(this.label12);
        this.tabPage2.Controls.Add(this.lookUpEdit11);
        this.tabPage2.Controls.Add(this.label13);
        this.tabPage2.Controls.Add(this.lookUpEdit12);
        this.tabPage2.Controls.Add(this.label14);
        this.tabPage2.Controls.Add(this.lookUpEdit13);
        this.tabPage2.Controls.Add(this.label15);
        this.tabPage2.Controls.Add(this.lookUpEdit14);
        this.tabPage2.Controls.Add(this.label16);
        this.tabPage2.Controls.Add(this.label17);
        this.tabPage2.Controls.Add(this.label18);
        this.tabPage2.Controls.Add(this.label19);
        this.tabPage2.Controls.Add(this.lookUpEdit15);
        this.tabPage2.Controls.Add(this.label20);
        this.tabPage2.Controls.Add(this.lookUpEdit16);
        this.tabPage2.Controls.Add(this.label21);
        this.tabPage2.Controls.Add(this.lookUpEdit17);
        this.tabPage2.Controls.Add(this.lookUpEdit18);
        this.tabPage2.Controls.Add(this.label22);
        this.tabPage2.Controls.Add(this.label23);
        this.tabPage2.Controls.Add(this.lookUpEdit19);
        this.tabPage2.Controls.Add(this.label24);
        this.tabPage2.Controls.Add(this.lookUpEdit20);
        this.tabPage2.Controls.Add(this.label25);
        this.tabPage2.Controls.Add(this.lookUpEdit21);
        this.tabPage2.Controls.Add(this.label26);
        this.tabPage2.Controls.Add(this.lookUpEdit22);
        this.tabPage2.Controls.Add(this.lookUpEdit23);
        this.tabPage2.Controls.Add(this.label27);
        this.tabPage2.Controls.Add(this.label28);
        this.tabPage2.Controls.Add(this.lookUpEdit24);
        this.tabPage2.Controls.Add(this.label29);
        this.tabPage2.Name = StringTable.goq(-1823346963);
        this.tabPage2.Size = new System.Drawing.Size(712, 563);
        this.tabPage2.Text = StringTable.goq(-1823346978);
        this.lookUpEdit10.EditValue = string.Empty;
        this.lookUpEdit10.Location = new System.Drawing.Point(143, 387);
        this.lookUpEdit10.Name = StringTable.goq(-1823346994);
        this.lookUpEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit10.Properties.NullText = string.Empty;
        this.lookUpEdit10.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit10.TabIndex = 36;
        this.lookUpEdit10.Visible = false;
        this.label12.Location = new System.Drawing.Point(5, 386);
        this.label12.Name = StringTable.goq(-1823347037);
        this.label12.Size = new System.Drawing.Size(135, 20);
        this.label12.TabIndex = 35;
        this.label12.Text = StringTable.goq(-1823347027);
        this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label12.Visible = false;
        this.lookUpEdit11.EditValue = string.Empty;
        this.lookUpEdit11.Location = new System.Drawing.Point(142, 193);
        this.lookUpEdit11.Name = StringTable.goq(-1823370894);
        this.lookUpEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit11.Properties.NullText = string.Empty;
        this.lookUpEdit11.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit11.TabIndex = 34;
        this.lookUpEdit11.Visible = false;
        this.label13.Location = new System.Drawing.Point(5, 192);
        this.label13.Name = StringTable.goq(-1823370907);
        this.label13.Size = new System.Drawing.Size(135, 20);
        this.label13.TabIndex = 33;
        this.label13.Text = StringTable.goq(-1823347027);
        this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label13.Visible = false;
        this.lookUpEdit12.EditValue = string.Empty;
        this.lookUpEdit12.Location = new System.Drawing.Point(507, 75);
        this.lookUpEdit12.Name = StringTable.goq(-1823370921);
        this.lookUpEdit12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit12.Properties.NullText = string.Empty;
        this.lookUpEdit12.Size = new System.Drawing.Size(189, 20);
        this.lookUpEdit12.TabIndex = 28;
        this.label14.Location = new System.Drawing.Point(360, 74);
        this.label14.Name = StringTable.goq(-1823370940);
        this.label14.Size = new System.Drawing.Size(141, 20);
        this.label14.TabIndex = 27;
        this.label14.Text = StringTable.goq(-1823370954);
        this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit13.EditValue = string.Empty;
        this.lookUpEdit13.Location = new System.Drawing.Point(143, 167);
        this.lookUpEdit13.Name = StringTable.goq(-1823370992);
        this.lookUpEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit13.Properties.NullText = string.Empty;
        this.lookUpEdit13.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit13.TabIndex = 12;
        this.label15.Location = new System.Drawing.Point(6, 166);
        this.label15.Name = StringTable.goq(-1823370997);
        this.label15.Size = new System.Drawing.Size(135, 20);
        this.label15.TabIndex = 11;
        this.label15.Text = StringTable.goq(-1823370763);
        this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit14.EditValue = string.Empty;
        this.lookUpEdit14.Location = new System.Drawing.Point(507, 52);
        this.lookUpEdit14.Name = StringTable.goq(-1823370794);
        this.lookUpEdit14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit14.Properties.NullText = string.Empty;
        this.lookUpEdit14.Size = new System.Drawing.Size(189, 20);
        this.lookUpEdit14.TabIndex = 26;
        this.label16.Location = new System.Drawing.Point(360, 51);
        this.label16.Name = StringTable.goq(-1823370805);
        this.label16.Size = new System.Drawing.Size(141, 20);
        this.label16.TabIndex = 25;
        this.label16.Text = StringTable.goq(-1823370827);
        this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label17.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label17.Location = new System.Drawing.Point(360, 16);
        this.label17.Name = StringTable.goq(-1823370859);
        this.label17.Size = new System.Drawing.Size(270, 23);
        this.label17.TabIndex = 24;
        this.label17.Text = StringTable.goq(-1823370873);
        this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.label18.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label18.Location = new System.Drawing.Point(9, 237);
        this.label18.Name = StringTable.goq(-1823371154);
        this.label18.Size = new System.Drawing.Size(270, 23);
        this.label18.TabIndex = 13;
        this.label18.Text = StringTable.goq(-1823371176);
        this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.label19.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label19.Location = new System.Drawing.Point(6, 16);
        this.label19.Name = StringTable.goq(-1823371208);
        this.label19.Size = new System.Drawing.Size(270, 23);
        this.label19.TabIndex = 0;
        this.label19.Text = StringTable.goq(-1823371222);
        this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit15.EditValue = string.Empty;
        this.lookUpEdit15.Location = new System.Drawing.Point(143, 363);
        this.lookUpEdit15.Name = StringTable.goq(-1823371264);
        this.lookUpEdit15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit15.Properties.NullText = string.Empty;
        this.lookUpEdit15.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit15.TabIndex = 23;
        this.label20.Location = new System.Drawing.Point(6, 362);
        this.label20.Name = StringTable.goq(-1823371020);
        this.label20.Size = new System.Drawing.Size(135, 20);
        this.label20.TabIndex = 22;
        this.label20.Text = StringTable.goq(-1823371039);
        this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit16.EditValue = string.Empty;
        this.lookUpEdit16.Location = new System.Drawing.Point(143, 317);
        this.lookUpEdit16.Name = StringTable.goq(-1823371041);
        this.lookUpEdit16.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit16.Properties.NullText = string.Empty;
        this.lookUpEdit16.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit16.TabIndex = 19;
        this.label21.Location = new System.Drawing.Point(6, 315);
        this.label21.Name = StringTable.goq(-1823371059);
        this.label21.Size = new System.Drawing.Size(135, 20);
        this.label21.TabIndex = 18;
        this.label21.Text = StringTable.goq(-1823371073);
        this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit17.EditValue = string.Empty;
        this.lookUpEdit17.Location = new System.Drawing.Point(143, 340);
        this.lookUpEdit17.Name = StringTable.goq(-1823371115);
        this.lookUpEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit17.Properties.NullText = string.Empty;
        this.lookUpEdit17.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit17.TabIndex = 21;
        this.lookUpEdit18.EditValue = string.Empty;
        this.lookUpEdit18.Location = new System.Drawing.Point(143, 294);
        this.lookUpEdit18.Name = StringTable.goq(-1823371128);
        this.lookUpEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit18.Properties.NullText = string.Empty;
        this.lookUpEdit18.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit18.TabIndex = 17;
        this.label22.Location = new System.Drawing.Point(6, 339);
        this.label22.Name = StringTable.goq(-1823370369);
        this.label22.Size = new System.Drawing.Size(135, 20);
        this.label22.TabIndex = 20;
        this.label22.Text = StringTable.goq(-1823370391);
        this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label23.Location = new System.Drawing.Point(6, 292);
        this.label23.Name = StringTable.goq(-1823370421);
        this.label23.Size = new System.Drawing.Size(135, 20);
        this.label23.TabIndex = 16;
        this.label23.Text = StringTable.goq(-1823370443);
        this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit19.Location = new System.Drawing.Point(143, 271);
        this.lookUpEdit19.Name = StringTable.goq(-1823370451);
        this.lookUpEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit19.Properties.NullText = string.Empty;
        this.lookUpEdit19.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit19.TabIndex = 15;
        this.label24.Location = new System.Drawing.Point(6, 270);
        this.label24.Name = StringTable.goq(-1823370494);
        this.label24.Size = new System.Drawing.Size(135, 20);
        this.label24.TabIndex = 14;
        this.label24.Text = StringTable.goq(-1823370484);
        this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit20.EditValue = string.Empty;
        this.lookUpEdit20.Location = new System.Drawing.Point(143, 144);
        this.lookUpEdit20.Name = StringTable.goq(-1823370261);
        this.lookUpEdit20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit20.Properties.NullText = string.Empty;
        this.lookUpEdit20.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit20.TabIndex = 10;
        this.label25.Location = new System.Drawing.Point(6, 143);
        this.label25.Name = StringTable.goq(-1823370275);
        this.label25.Size = new System.Drawing.Size(135, 20);
        this.label25.TabIndex = 9;
        this.label25.Text = StringTable.goq(-1823371039);
        this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit21.EditValue = string.Empty;
        this.lookUpEdit21.Location = new System.Drawing.Point(143, 98);
        this.lookUpEdit21.Name = StringTable.goq(-1823370290);
        this.lookUpEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit21.Properties.NullText = string.Empty;
        this.lookUpEdit21.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit21.TabIndex = 6;
        this.label26.Location = new System.Drawing.Point(6, 96);
        this.label26.Name = StringTable.goq(-1823370334);
        this.label26.Size = new System.Drawing.Size(135, 20);
        this.label26.TabIndex = 5;
        this.label26.Text = StringTable.goq(-1823371073);
        this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit22.EditValue = string.Empty;
        this.lookUpEdit22.Location = new System.Drawing.Point(143, 121);
        this.lookUpEdit22.Name = StringTable.goq(-1823370321);
        this.lookUpEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit22.Properties.NullText = string.Empty;
        this.lookUpEdit22.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit22.TabIndex = 8;
        this.lookUpEdit23.EditValue = string.Empty;
        this.lookUpEdit23.Location = new System.Drawing.Point(143, 75);
        this.lookUpEdit23.Name = StringTable.goq(-1823370368);
        this.lookUpEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit23.Properties.NullText = string.Empty;
        this.lookUpEdit23.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit23.TabIndex = 4;
        this.label27.Location = new System.Drawing.Point(6, 120);
        this.label27.Name = StringTable.goq(-1823370635);
        this.label27.Size = new System.Drawing.Size(135, 20);
        this.label27.TabIndex = 7;
        this.label27.Text = StringTable.goq(-1823370391);
        this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label28.Location = new System.Drawing.Point(6, 73);
        this.label28.Name = StringTable.goq(-1823370650);
        this.label28.Size = new System.Drawing.Size(135, 20);
        this.label28.TabIndex = 3;
        this.label28.Text = StringTable.goq(-1823370443);
        this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit24.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit24.Name = StringTable.goq(-1823370669);
        this.lookUpEdit24.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit24.Properties.NullText = string.Empty;
        this.lookUpEdit24.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit24.TabIndex = 2;
        this.label29.Location = new System.Drawing.Point(6, 50);
        this.label29.Name = StringTable.goq(-1823370682);
        this.label29.Size = new System.Drawing.Size(135, 20);
        this.label29.TabIndex = 1;
        this.label29.Text = StringTable.goq(-1823370484);
        this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.tabPage3.Controls.Add(this.lookUpEdit25);
        this.tabPage3.Controls.Add(this.label30);
        this.tabPage3.Controls.Add(this.lookUpEdit26);
        this.tabPage3.Controls.Add(this.label31);
        this.tabPage3.Controls.Add(this.lookUpEdit27);
        this.tabPage3.Controls.Add(this.label32);
        this.tabPage3.Controls.Add(this.lookUpEdit28);
        this.tabPage3.Controls.Add(this.label33);
        this.tabPage3.Controls.Add(this.lookUpEdit29);
        this.tabPage3.Controls.Add(this.label34);
        this.tabPage3.Controls.Add(this.lookUpEdit30);
        this.tabPage3.Controls.Add(this.label35);
        this.tabPage3.Controls.Add(this.lookUpEdit31);
        this.tabPage3.Controls.Add(this.label36);
        this.tabPage3.Controls.Add(this.lookUpEdit32);
        this.tabPage3.Controls.Add(this.label37);
        this.tabPage3.Controls.Add(this.lookUpEdit33);
        this.tabPage3.Controls.Add(this.label38);
        this.tabPage3.Controls.Add(this.lookUpEdit34);
        this.tabPage3.Controls.Add(this.label39);
        this.tabPage3.Controls.Add(this.label40);
        this.tabPage3.Controls.Add(this.lookUpEdit35);
        this.tabPage3.Controls.Add(this.label41);
        this.tabPage3.Controls.Add(this.lookUpEdit36);
        this.tabPage3.Controls.Add(this.label42);
        this.tabPage3.Controls.Add(this.lookUpEdit37);
        this.tabPage3.Controls.Add(this.label43);
        this.tabPage3.Controls.Add(this.lookUpEdit38);
        this.tabPage3.Controls.Add(this.label44);
        this.tabPage3.Controls.Add(this.lookUpEdit39);
        this.tabPage3.Controls.Add(this.label45);
        this.tabPage3.Controls.Add(this.label46);
        this.tabPage3.Controls.Add(this.lookUpEdit40);
        this.tabPage3.Controls.Add(this.label47);
        this.tabPage3.Controls.Add(this.lookUpEdit41);
        this.tabPage3.Controls.Add(this.label48);
        this.tabPage3.Controls.Add(this.lookUpEdit42);
        this.tabPage3.Controls.Add(this.lookUpEdit43);
        this.tabPage3.Controls.Add(this.label49);
        this.tabPage3.Controls.Add(this.label50);
        this.tabPage3.Controls.Add(this.lookUpEdit44);
        this.tabPage3.Controls.Add(this.label51);
        this.tabPage3.Controls.Add(this.lookUpEdit45);
        this.tabPage3.Controls.Add(this.label52);
        this.tabPage3.Controls.Add(this.lookUpEdit46);
        this.tabPage3.Controls.Add(this.label53);
        this.tabPage3.Controls.Add(this.label54);
        this.tabPage3.Controls.Add(this.lookUpEdit47);
        this.tabPage3.Controls.Add(this.label55);
        this.tabPage3.Controls.Add(this.lookUpEdit48);
        this.tabPage3.Controls.Add(this.label56);
        this.tabPage3.Controls.Add(this.lookUpEdit49);
        this.tabPage3.Controls.Add(this.lookUpEdit50);
        this.tabPage3.Controls.Add(this.label57);
        this.tabPage3.Controls.Add(this.label58);
        this.tabPage3.Controls.Add(this.lookUpEdit51);
        this.tabPage3.Controls.Add(this.label59);
        this.tabPage3.Controls.Add(this.label60);
        this.tabPage3.Controls.Add(this.lookUpEdit52);
        this.tabPage3.Controls.Add(this.label61);
        this.tabPage3.Controls.Add(this.lookUpEdit53);
        this.tabPage3.Controls.Add(this.label62);
        this.tabPage3.Controls.Add(this.lookUpEdit54);
        this.tabPage3.Controls.Add(this.lookUpEdit55);
        this.tabPage3.Controls.Add(this.label63);
        this.tabPage3.Controls.Add(this.label64);
        this.tabPage3.Controls.Add(this.lookUpEdit56);
        this.tabPage3.Controls.Add(this.label65);
        this.tabPage3.Name = StringTable.goq(-1823370701);
        this.tabPage3.Size = new System.Drawing.Size(712, 563);
        this.tabPage3.Text = StringTable.goq(-1823370692);
        this.lookUpEdit25.EditValue = string.Empty;
        this.lookUpEdit25.Location = new System.Drawing.Point(143, 530);
        this.lookUpEdit25.Name = StringTable.goq(-1823370708);
        this.lookUpEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit25.Properties.NullText = string.Empty;
        this.lookUpEdit25.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit25.TabIndex = 61;
        this.lookUpEdit25.Visible = false;
        this.label30.Location = new System.Drawing.Point(6, 529);
        this.label30.Name = StringTable.goq(-1823370751);
        this.label30.Size = new System.Drawing.Size(135, 20);
        this.label30.TabIndex = 60;
        this.label30.Text = StringTable.goq(-1823370509);
        this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label30.Visible = false;
        this.lookUpEdit26.EditValue = string.Empty;
        this.lookUpEdit26.Location = new System.Drawing.Point(497, 316);
        this.lookUpEdit26.Name = StringTable.goq(-1823370519);
        this.lookUpEdit26.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit26.Properties.NullText = string.Empty;
        this.lookUpEdit26.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit26.TabIndex = 84;
        this.lookUpEdit26.Visible = false;
        this.label31.Location = new System.Drawing.Point(360, 315);
        this.label31.Name = StringTable.goq(-1823370557);
        this.label31.Size = new System.Drawing.Size(135, 20);
        this.label31.TabIndex = 83;
        this.label31.Text = StringTable.goq(-1823370509);
        this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label31.Visible = false;
        this.lookUpEdit27.EditValue = string.Empty;
        this.lookUpEdit27.Location = new System.Drawing.Point(143, 315);
        this.lookUpEdit27.Name = StringTable.goq(-1823370547);
        this.lookUpEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit27.Properties.NullText = string.Empty;
        this.lookUpEdit27.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit27.TabIndex = 82;
        this.lookUpEdit27.Visible = false;
        this.label32.Location = new System.Drawing.Point(6, 314);
        this.label32.Name = StringTable.goq(-1823370588);
        this.label32.Size = new System.Drawing.Size(135, 20);
        this.label32.TabIndex = 81;
        this.label32.Text = StringTable.goq(-1823370509);
        this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label32.Visible = false;
        this.lookUpEdit28.EditValue = string.Empty;
        this.lookUpEdit28.Location = new System.Drawing.Point(497, 192);
        this.lookUpEdit28.Name = StringTable.goq(-1823370602);
        this.lookUpEdit28.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit28.Properties.NullText = string.Empty;
        this.lookUpEdit28.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit28.TabIndex = 80;
        this.label33.Location = new System.Drawing.Point(360, 191);
        this.label33.Name = StringTable.goq(-1823370613);
        this.label33.Size = new System.Drawing.Size(135, 20);
        this.label33.TabIndex = 79;
        this.label33.Text = StringTable.goq(-1823369862);
        this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit29.EditValue = string.Empty;
        this.lookUpEdit29.Location = new System.Drawing.Point(143, 192);
        this.lookUpEdit29.Name = StringTable.goq(-1823369903);
        this.lookUpEdit29.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit29.Properties.NullText = string.Empty;
        this.lookUpEdit29.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit29.TabIndex = 78;
        this.label34.Location = new System.Drawing.Point(6, 191);
        this.label34.Name = StringTable.goq(-1823369909);
        this.label34.Size = new System.Drawing.Size(135, 20);
        this.label34.TabIndex = 77;
        this.label34.Text = StringTable.goq(-1823369862);
        this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit30.EditValue = string.Empty;
        this.lookUpEdit30.Location = new System.Drawing.Point(497, 290);
        this.lookUpEdit30.Name = StringTable.goq(-1823369931);
        this.lookUpEdit30.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit30.Properties.NullText = string.Empty;
        this.lookUpEdit30.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit30.TabIndex = 76;
        this.label35.Location = new System.Drawing.Point(360, 289);
        this.label35.Name = StringTable.goq(-1823369966);
        this.label35.Size = new System.Drawing.Size(135, 20);
        this.label35.TabIndex = 75;
        this.label35.Text = StringTable.goq(-1823369955);
        this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit31.EditValue = string.Empty;
        this.lookUpEdit31.Location = new System.Drawing.Point(143, 290);
        this.lookUpEdit31.Name = StringTable.goq(-1823369744);
        this.lookUpEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit31.Properties.NullText = string.Empty;
        this.lookUpEdit31.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit31.TabIndex = 74;
        this.label36.Location = new System.Drawing.Point(6, 289);
        this.label36.Name = StringTable.goq(-1823369746);
        this.label36.Size = new System.Drawing.Size(135, 20);
        this.label36.TabIndex = 73;
        this.label36.Text = StringTable.goq(-1823369955);
        this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit32.EditValue = string.Empty;
        this.lookUpEdit32.Location = new System.Drawing.Point(497, 412);
        this.lookUpEdit32.Name = StringTable.goq(-1823369767);
        this.lookUpEdit32.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit32.Properties.NullText = string.Empty;
        this.lookUpEdit32.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit32.TabIndex = 53;
        this.label37.Location = new System.Drawing.Point(354, 411);
        this.label37.Name = StringTable.goq(-1823369778);
        this.label37.Size = new System.Drawing.Size(141, 20);
        this.label37.TabIndex = 52;
        this.label37.Text = StringTable.goq(-1823370954);
        this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit33.EditValue = string.Empty;
        this.lookUpEdit33.Location = new System.Drawing.Point(143, 264);
        this.lookUpEdit33.Name = StringTable.goq(-1823369800);
        this.lookUpEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit33.Properties.NullText = string.Empty;
        this.lookUpEdit33.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit33.TabIndex = 18;
        this.label38.Location = new System.Drawing.Point(6, 263);
        this.label38.Name = StringTable.goq(-1823369837);
        this.label38.Size = new System.Drawing.Size(135, 20);
        this.label38.TabIndex = 17;
        this.label38.Text = StringTable.goq(-1823370763);
        this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit34.EditValue = string.Empty;
        this.lookUpEdit34.Location = new System.Drawing.Point(497, 389);
        this.lookUpEdit34.Name = StringTable.goq(-1823369827);
        this.lookUpEdit34.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit34.Properties.NullText = string.Empty;
        this.lookUpEdit34.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit34.TabIndex = 51;
        this.label39.Location = new System.Drawing.Point(354, 388);
        this.label39.Name = StringTable.goq(-1823370122);
        this.label39.Size = new System.Drawing.Size(141, 20);
        this.label39.TabIndex = 50;
        this.label39.Text = StringTable.goq(-1823370827);
        this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label40.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label40.Location = new System.Drawing.Point(360, 355);
        this.label40.Name = StringTable.goq(-1823370144);
        this.label40.Size = new System.Drawing.Size(270, 23);
        this.label40.TabIndex = 49;
        this.label40.Text = StringTable.goq(-1823370158);
        this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit35.EditValue = string.Empty;
        this.lookUpEdit35.Location = new System.Drawing.Point(143, 144);
        this.lookUpEdit35.Name = StringTable.goq(-1823370187);
        this.lookUpEdit35.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit35.Properties.NullText = string.Empty;
        this.lookUpEdit35.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit35.TabIndex = 10;
        this.label41.Location = new System.Drawing.Point(6, 143);
        this.label41.Name = StringTable.goq(-1823370194);
        this.label41.Size = new System.Drawing.Size(135, 20);
        this.label41.TabIndex = 9;
        this.label41.Text = StringTable.goq(-1823370216);
        this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit36.EditValue = string.Empty;
        this.lookUpEdit36.Location = new System.Drawing.Point(143, 167);
        this.lookUpEdit36.Name = StringTable.goq(-1823369999);
        this.lookUpEdit36.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit36.Properties.NullText = string.Empty;
        this.lookUpEdit36.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit36.TabIndex = 12;
        this.label42.Location = new System.Drawing.Point(6, 166);
        this.label42.Name = StringTable.goq(-1823370009);
        this.label42.Size = new System.Drawing.Size(135, 20);
        this.label42.TabIndex = 11;
        this.label42.Text = StringTable.goq(-1823370031);
        this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit37.EditValue = string.Empty;
        this.lookUpEdit37.Location = new System.Drawing.Point(497, 217);
        this.lookUpEdit37.Name = StringTable.goq(-1823370063);
        this.lookUpEdit37.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit37.Properties.NullText = string.Empty;
        this.lookUpEdit37.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit37.TabIndex = 33;
        this.label43.Location = new System.Drawing.Point(360, 216);
        this.label43.Name = StringTable.goq(-1823370070);
        this.label43.Size = new System.Drawing.Size(135, 20);
        this.label43.TabIndex = 32;
        this.label43.Text = StringTable.goq(-1823371039);
        this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit38.EditValue = string.Empty;
        this.lookUpEdit38.Location = new System.Drawing.Point(497, 167);
        this.lookUpEdit38.Name = StringTable.goq(-1823370092);
        this.lookUpEdit38.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit38.Properties.NullText = string.Empty;
        this.lookUpEdit38.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit38.TabIndex = 31;
        this.label44.Location = new System.Drawing.Point(360, 166);
        this.label44.Name = StringTable.goq(-1823370107);
        this.label44.Size = new System.Drawing.Size(135, 20);
        this.label44.TabIndex = 30;
        this.label44.Text = StringTable.goq(-1823370031);
        this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit39.EditValue = string.Empty;
        this.lookUpEdit39.Location = new System.Drawing.Point(497, 241);
        this.lookUpEdit39.Name = StringTable.goq(-1823369353);
        this.lookUpEdit39.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit39.Properties.NullText = string.Empty;
        this.lookUpEdit39.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit39.TabIndex = 35;
        this.label45.Location = new System.Drawing.Point(360, 240);
        this.label45.Name = StringTable.goq(-1823369368);
        this.label45.Size = new System.Drawing.Size(135, 20);
        this.label45.TabIndex = 34;
        this.label45.Text = StringTable.goq(-1823369382);
        this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label46.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label46.Location = new System.Drawing.Point(360, 16);
        this.label46.Name = StringTable.goq(-1823369393);
        this.label46.Size = new System.Drawing.Size(270, 23);
        this.label46.TabIndex = 19;
        this.label46.Text = StringTable.goq(-1823369415);
        this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit40.EditValue = string.Empty;
        this.lookUpEdit40.Location = new System.Drawing.Point(497, 144);
        this.lookUpEdit40.Name = StringTable.goq(-1823369453);
        this.lookUpEdit40.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit40.Properties.NullText = string.Empty;
        this.lookUpEdit40.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit40.TabIndex = 29;
        this.label47.Location = new System.Drawing.Point(360, 143);
        this.label47.Name = StringTable.goq(-1823369465);
        this.label47.Size = new System.Drawing.Size(135, 20);
        this.label47.TabIndex = 28;
        this.label47.Text = StringTable.goq(-1823370216);
        this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit41.EditValue = string.Empty;
        this.lookUpEdit41.Location = new System.Drawing.Point(497, 98);
        this.lookUpEdit41.Name = StringTable.goq(-1823369231);
        this.lookUpEdit41.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit41.Properties.NullText = string.Empty;
        this.lookUpEdit41.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit41.TabIndex = 25;
        this.label48.Location = new System.Drawing.Point(360, 96);
        this.label48.Name = StringTable.goq(-1823369244);
        this.label48.Size = new System.Drawing.Size(135, 20);
        this.label48.TabIndex = 24;
        this.label48.Text = StringTable.goq(-1823371073);
        this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit42.EditValue = string.Empty;
        this.lookUpEdit42.Location = new System.Drawing.Point(497, 121);
        this.lookUpEdit42.Name = StringTable.goq(-1823369258);
        this.lookUpEdit42.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit42.Properties.NullText = string.Empty;
        this.lookUpEdit42.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit42.TabIndex = 27;
        this.lookUpEdit43.EditValue = string.Empty;
        this.lookUpEdit43.Location = new System.Drawing.Point(497, 75);
        this.lookUpEdit43.Name = StringTable.goq(-1823369270);
        this.lookUpEdit43.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit43.Properties.NullText = string.Empty;
        this.lookUpEdit43.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit43.TabIndex = 23;
        this.label49.Location = new System.Drawing.Point(360, 120);
        this.label49.Name = StringTable.goq(-1823369282);
        this.label49.Size = new System.Drawing.Size(135, 20);
        this.label49.TabIndex = 26;
        this.label49.Text = StringTable.goq(-1823369304);
        this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label50.Location = new System.Drawing.Point(360, 73);
        this.label50.Name = StringTable.goq(-1823369343);
        this.label50.Size = new System.Drawing.Size(135, 20);
        this.label50.TabIndex = 22;
        this.label50.Text = StringTable.goq(-1823369613);
        this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit44.Location = new System.Drawing.Point(497, 52);
        this.lookUpEdit44.Name = StringTable.goq(-1823369621);
        this.lookUpEdit44.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit44.Properties.NullText = string.Empty;
        this.lookUpEdit44.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit44.TabIndex = 21;
        this.label51.Location = new System.Drawing.Point(360, 50);
        this.label51.Name = StringTable.goq(-1823369639);
        this.label51.Size = new System.Drawing.Size(135, 20);
        this.label51.TabIndex = 20;
        this.label51.Text = StringTable.goq(-1823369653);
        this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit45.EditValue = string.Empty;
        this.lookUpEdit45.Location = new System.Drawing.Point(143, 504);
        this.lookUpEdit45.Name = StringTable.goq(-1823369690);
        this.lookUpEdit45.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit45.Properties.NullText = string.Empty;
        this.lookUpEdit45.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit45.TabIndex = 48;
        this.label52.Location = new System.Drawing.Point(6, 503);
        this.label52.Name = StringTable.goq(-1823369702);
        this.label52.Size = new System.Drawing.Size(135, 20);
        this.label52.TabIndex = 47;
        this.label52.Text = StringTable.goq(-1823369382);
        this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit46.EditValue = string.Empty;
        this.lookUpEdit46.Location = new System.Drawing.Point(143, 241);
        this.lookUpEdit46.Name = StringTable.goq(-1823369724);
        this.lookUpEdit46.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit46.Properties.NullText = string.Empty;
        this.lookUpEdit46.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit46.TabIndex = 16;
        this.label53.Location = new System.Drawing.Point(6, 240);
        this.label53.Name = StringTable.goq(-1823369474);
        this.label53.Size = new System.Drawing.Size(135, 20);
        this.label53.TabIndex = 15;
        this.label53.Text = StringTable.goq(-1823369382);
        this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label54.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label54.Location = new System.Drawing.Point(9, 355);
        this.label54.Name = StringTable.goq(-1823369496);
        this.label54.Size = new System.Drawing.Size(270, 23);
        this.label54.TabIndex = 36;
        this.label54.Text = StringTable.goq(-1823369510);
        this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit47.EditValue = string.Empty;
        this.lookUpEdit47.Location = new System.Drawing.Point(143, 481);
        this.lookUpEdit47.Name = StringTable.goq(-1823369542);
        this.lookUpEdit47.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit47.Properties.NullText = string.Empty;
        this.lookUpEdit47.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit47.TabIndex = 46;
        this.label55.Location = new System.Drawing.Point(6, 480);
        this.label55.Name = StringTable.goq(-1823369554);
        this.label55.Size = new System.Drawing.Size(135, 20);
        this.label55.TabIndex = 45;
        this.label55.Text = StringTable.goq(-1823371039);
        this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit48.EditValue = string.Empty;
        this.lookUpEdit48.Location = new System.Drawing.Point(143, 435);
        this.lookUpEdit48.Name = StringTable.goq(-1823369576);
        this.lookUpEdit48.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit48.Properties.NullText = string.Empty;
        this.lookUpEdit48.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit48.TabIndex = 42;
        this.label56.Location = new System.Drawing.Point(6, 433);
        this.label56.Name = StringTable.goq(-1823369586);
        this.label56.Size = new System.Drawing.Size(135, 20);
        this.label56.TabIndex = 41;
        this.label56.Text = StringTable.goq(-1823371073);
        this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit49.EditValue = string.Empty;
        this.lookUpEdit49.Location = new System.Drawing.Point(143, 458);
        this.lookUpEdit49.Name = StringTable.goq(-1823368840);
        this.lookUpEdit49.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit49.Properties.NullText = string.Empty;
        this.lookUpEdit49.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit49.TabIndex = 44;
        this.lookUpEdit50.EditValue = string.Empty;
        this.lookUpEdit50.Location = new System.Drawing.Point(143, 412);
        this.lookUpEdit50.Name = StringTable.goq(-1823368849);
        this.lookUpEdit50.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit50.Properties.NullText = string.Empty;
        this.lookUpEdit50.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit50.TabIndex = 40;
        this.label57.Location = new System.Drawing.Point(6, 457);
        this.label57.Name = StringTable.goq(-1823368894);
        this.label57.Size = new System.Drawing.Size(135, 20);
        this.label57.TabIndex = 43;
        this.label57.Text = StringTable.goq(-1823370391);
        this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label58.Location = new System.Drawing.Point(6, 410);
        this.label58.Name = StringTable.goq(-1823368884);
        this.label58.Size = new System.Drawing.Size(135, 20);
        this.label58.TabIndex = 39;
        this.label58.Text = StringTable.goq(-1823369613);
        this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit51.Location = new System.Drawing.Point(143, 389);
        this.lookUpEdit51.Name = StringTable.goq(-1823368898);
        this.lookUpEdit51.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit51.Properties.NullText = string.Empty;
        this.lookUpEdit51.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit51.TabIndex = 38;
        this.label59.Location = new System.Drawing.Point(6, 388);
        this.label59.Name = StringTable.goq(-1823368913);
        this.label59.Size = new System.Drawing.Size(135, 20);
        this.label59.TabIndex = 37;
        this.label59.Text = StringTable.goq(-1823369653);
        this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label60.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label60.Location = new System.Drawing.Point(6, 16);
        this.label60.Name = StringTable.goq(-1823368935);
        this.label60.Size = new System.Drawing.Size(270, 23);
        this.label60.TabIndex = 0;
        this.label60.Text = StringTable.goq(-1823368949);
        this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit52.EditValue = string.Empty;
        this.lookUpEdit52.Location = new System.Drawing.Point(143, 217);
        this.lookUpEdit52.Name = StringTable.goq(-1823368735);
        this.lookUpEdit52.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit52.Properties.NullText = string.Empty;
        this.lookUpEdit52.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit52.TabIndex = 14;
        this.label61.Location = new System.Drawing.Point(6, 216);
        this.label61.Name = StringTable.goq(-1823368741);
        this.label61.Size = new System.Drawing.Size(135, 20);
        this.label61.TabIndex = 13;
        this.label61.Text = StringTable.goq(-1823371039);
        this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit53.EditValue = string.Empty;
        this.lookUpEdit53.Location = new System.Drawing.Point(143, 98);
        this.lookUpEdit53.Name = StringTable.goq(-1823368763);
        this.lookUpEdit53.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit53.Properties.NullText = string.Empty;
        this.lookUpEdit53.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit53.TabIndex = 6;
        this.label62.Location = new System.Drawing.Point(6, 96);
        this.label62.Name = StringTable.goq(-1823368775);
        this.label62.Size = new System.Drawing.Size(135, 20);
        this.label62.TabIndex = 5;
        this.label62.Text = StringTable.goq(-1823371073);
        this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit54.EditValue = string.Empty;
        this.lookUpEdit54.Location = new System.Drawing.Point(143, 121);
        this.lookUpEdit54.Name = StringTable.goq(-1823368789);
        this.lookUpEdit54.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit54.Properties.NullText = string.Empty;
        this.lookUpEdit54.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit54.TabIndex = 8;
        this.lookUpEdit55.EditValue = string.Empty;
        this.lookUpEdit55.Location = new System.Drawing.Point(143, 75);
        this.lookUpEdit55.Name = StringTable.goq(-1823368804);
        this.lookUpEdit55.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit55.Properties.NullText = string.Empty;
        this.lookUpEdit55.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit55.TabIndex = 4;
        this.label63.Location = new System.Drawing.Point(6, 120);
        this.label63.Name = StringTable.goq(-1823369103);
        this.label63.Size = new System.Drawing.Size(135, 20);
        this.label63.TabIndex = 7;
        this.label63.Text = StringTable.goq(-1823370391);
        this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label64.Location = new System.Drawing.Point(6, 73);
        this.label64.Name = StringTable.goq(-1823369117);
        this.label64.Size = new System.Drawing.Size(135, 20);
        this.label64.TabIndex = 3;
        this.label64.Text = StringTable.goq(-1823369613);
        this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit56.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit56.Name = StringTable.goq(-1823369107);
        this.lookUpEdit56.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit56.Properties.NullText = string.Empty;
        this.lookUpEdit56.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit56.TabIndex = 2;
        this.label65.Location = new System.Drawing.Point(6, 50);
        this.label65.Name = StringTable.goq(-1823369152);
        this.label65.Size = new System.Drawing.Size(135, 20);
        this.label65.TabIndex = 1;
        this.label65.Text = StringTable.goq(-1823369653);
        this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.tabPage4.Controls.Add(this.label66);
        this.tabPage4.Controls.Add(this.lookUpEdit57);
        this.tabPage4.Controls.Add(this.label67);
        this.tabPage4.Controls.Add(this.lookUpEdit58);
        this.tabPage4.Controls.Add(this.label68);
        this.tabPage4.Controls.Add(this.lookUpEdit59);
        this.tabPage4.Controls.Add(this.label69);
        this.tabPage4.Controls.Add(this.label70);
        this.tabPage4.Controls.Add(this.lookUpEdit60);
        this.tabPage4.Controls.Add(this.label71);
        this.tabPage4.Controls.Add(this.lookUpEdit61);
        this.tabPage4.Controls.Add(this.label72);
        this.tabPage4.Controls.Add(this.lookUpEdit62);
        this.tabPage4.Controls.Add(this.label73);
        this.tabPage4.Name = StringTable.goq(-1823369166);
        this.tabPage4.PageVisible = false;
        this.tabPage4.Size = new System.Drawing.Size(712, 563);
        this.tabPage4.Text = StringTable.goq(-1823369183);
        this.label66.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label66.Location = new System.Drawing.Point(9, 141);
        this.label66.Name = StringTable.goq(-1823369194);
        this.label66.Size = new System.Drawing.Size(336, 23);
        this.label66.TabIndex = 42;
        this.label66.Text = StringTable.goq(-1823369216);
        this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit57.EditValue = string.Empty;
        this.lookUpEdit57.Location = new System.Drawing.Point(146, 223);
        this.lookUpEdit57.Name = StringTable.goq(-1823368984);
        this.lookUpEdit57.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit57.Properties.NullText = string.Empty;
        this.lookUpEdit57.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit57.TabIndex = 41;
        this.label67.Location = new System.Drawing.Point(9, 222);
        this.label67.Name = StringTable.goq(-1823368995);
        this.label67.Size = new System.Drawing.Size(135, 20);
        this.label67.TabIndex = 40;
        this.label67.Text = StringTable.goq(-1823369009);
        this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit58.EditValue = string.Empty;
        this.lookUpEdit58.Location = new System.Drawing.Point(146, 200);
        this.lookUpEdit58.Name = StringTable.goq(-1823369051);
        this.lookUpEdit58.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit58.Properties.NullText = string.Empty;
        this.lookUpEdit58.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit58.TabIndex = 39;
        this.label68.Location = new System.Drawing.Point(9, 199);
        this.label68.Name = StringTable.goq(-1823369064);
        this.label68.Size = new System.Drawing.Size(135, 20);
        this.label68.TabIndex = 38;
        this.label68.Text = StringTable.goq(-1823371073);
        this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit59.EditValue = string.Empty;
        this.lookUpEdit59.Location = new System.Drawing.Point(146, 177);
        this.lookUpEdit59.Name = StringTable.goq(-1823369078);
        this.lookUpEdit59.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit59.Properties.NullText = string.Empty;
        this.lookUpEdit59.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit59.TabIndex = 37;
        this.label69.Location = new System.Drawing.Point(9, 175);
        this.label69.Name = StringTable.goq(-1823368322);
        this.label69.Size = new System.Drawing.Size(135, 20);
        this.label69.TabIndex = 36;
        this.label69.Text = StringTable.goq(-1823368344);
        this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label70.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label70.Location = new System.Drawing.Point(6, 16);
        this.label70.Name = StringTable.goq(-1823368358);
        this.label70.Size = new System.Drawing.Size(336, 23);
        this.label70.TabIndex = 35;
        this.label70.Text = StringTable.goq(-1823368380);
        this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit60.EditValue = string.Empty;
        this.lookUpEdit60.Location = new System.Drawing.Point(143, 98);
        this.lookUpEdit60.Name = StringTable.goq(-1823368406);
        this.lookUpEdit60.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit60.Properties.NullText = string.Empty;
        this.lookUpEdit60.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit60.TabIndex = 34;
        this.label71.Location = new System.Drawing.Point(6, 97);
        this.label71.Name = StringTable.goq(-1823368418);
        this.label71.Size = new System.Drawing.Size(135, 20);
        this.label71.TabIndex = 33;
        this.label71.Text = StringTable.goq(-1823369009);
        this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit61.EditValue = string.Empty;
        this.lookUpEdit61.Location = new System.Drawing.Point(143, 75);
        this.lookUpEdit61.Name = StringTable.goq(-1823368440);
        this.lookUpEdit61.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit61.Properties.NullText = string.Empty;
        this.lookUpEdit61.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit61.TabIndex = 32;
        this.label72.Location = new System.Drawing.Point(6, 74);
        this.label72.Name = StringTable.goq(-1823368194);
        this.label72.Size = new System.Drawing.Size(135, 20);
        this.label72.TabIndex = 31;
        this.label72.Text = StringTable.goq(-1823371073);
        this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit62.EditValue = string.Empty;
        this.lookUpEdit62.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit62.Name = StringTable.goq(-1823368216);
        this.lookUpEdit62.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit62.Properties.NullText = string.Empty;
        this.lookUpEdit62.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit62.TabIndex = 30;
        this.label73.Location = new System.Drawing.Point(6, 50);
        this.label73.Name = StringTable.goq(-1823368225);
        this.label73.Size = new System.Drawing.Size(135, 20);
        this.label73.TabIndex = 29;
        this.label73.Text = StringTable.goq(-1823368344);
        this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.tabPage5.Controls.Add(this.lookUpEdit63);
        this.tabPage5.Controls.Add(this.label74);
        this.tabPage5.Controls.Add(this.lookUpEdit64);
        this.tabPage5.Controls.Add(this.label75);
        this.tabPage5.Controls.Add(this.label76);
        this.tabPage5.Controls.Add(this.lookUpEdit65);
        this.tabPage5.Controls.Add(this.label77);
        this.tabPage5.Controls.Add(this.lookUpEdit66);
        this.tabPage5.Controls.Add(this.label78);
        this.tabPage5.Name = StringTable.goq(-1823368247);
        this.tabPage5.Size = new System.Drawing.Size(712, 563);
        this.tabPage5.Text = StringTable.goq(-1823368262);
        this.lookUpEdit63.EditValue = string.Empty;
        this.lookUpEdit63.Location = new System.Drawing.Point(143, 147);
        this.lookUpEdit63.Name = StringTable.goq(-1823368273);
        this.lookUpEdit63.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit63.Properties.NullText = string.Empty;
        this.lookUpEdit63.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit63.TabIndex = 44;
        this.label74.Location = new System.Drawing.Point(6, 146);
        this.label74.Name = StringTable.goq(-1823368313);
        this.label74.Size = new System.Drawing.Size(135, 20);
        this.label74.TabIndex = 43;
        this.label74.Text = StringTable.goq(-1823368591);
        this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit64.EditValue = string.Empty;
        this.lookUpEdit64.Location = new System.Drawing.Point(143, 124);
        this.lookUpEdit64.Name = StringTable.goq(-1823368593);
        this.lookUpEdit64.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit64.Properties.NullText = string.Empty;
        this.lookUpEdit64.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit64.TabIndex = 42;
        this.label75.Location = new System.Drawing.Point(6, 122);
        this.label75.Name = StringTable.goq(-1823368633);
        this.label75.Size = new System.Drawing.Size(135, 20);
        this.label75.TabIndex = 41;
        this.label75.Text = StringTable.goq(-1823368655);
        this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label76.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label76.Location = new System.Drawing.Point(6, 16);
        this.label76.Name = StringTable.goq(-1823368657);
        this.label76.Size = new System.Drawing.Size(270, 23);
        this.label76.TabIndex = 40;
        this.label76.Text = StringTable.goq(-1823368679);
        this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit65.EditValue = string.Empty;
        this.lookUpEdit65.Location = new System.Drawing.Point(143, 75);
        this.lookUpEdit65.Name = StringTable.goq(-1823368456);
        this.lookUpEdit65.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit65.Properties.NullText = string.Empty;
        this.lookUpEdit65.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit65.TabIndex = 39;
        this.label77.Location = new System.Drawing.Point(6, 74);
        this.label77.Name = StringTable.goq(-1823368471);
        this.label77.Size = new System.Drawing.Size(135, 20);
        this.label77.TabIndex = 38;
        this.label77.Text = StringTable.goq(-1823368485);
        this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit66.EditValue = string.Empty;
        this.lookUpEdit66.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit66.Name = StringTable.goq(-1823368528);
        this.lookUpEdit66.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit66.Properties.NullText = string.Empty;
        this.lookUpEdit66.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit66.TabIndex = 37;
        this.label78.Location = new System.Drawing.Point(6, 50);
        this.label78.Name = StringTable.goq(-1823368543);
        this.label78.Size = new System.Drawing.Size(135, 20);
        this.label78.TabIndex = 36;
        this.label78.Text = StringTable.goq(-1823368557);
        this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.tabPage6.Controls.Add(this.lookUpEdit67);
        this.tabPage6.Controls.Add(this.label79);
        this.tabPage6.Controls.Add(this.lookUpEdit68);
        this.tabPage6.Controls.Add(this.label80);
        this.tabPage6.Controls.Add(this.lookUpEdit69);
        this.tabPage6.Controls.Add(this.label81);
        this.tabPage6.Controls.Add(this.label82);
        this.tabPage6.Controls.Add(this.lookUpEdit70);
        this.tabPage6.Controls.Add(this.label83);
        this.tabPage6.Controls.Add(this.lookUpEdit71);
        this.tabPage6.Controls.Add(this.label84);
        this.tabPage6.Name = StringTable.goq(-1823368565);
        this.tabPage6.Size = new System.Drawing.Size(712, 563);
        this.tabPage6.Text = StringTable.goq(-1823367820);
        this.lookUpEdit67.EditValue = string.Empty;
        this.lookUpEdit67.Location = new System.Drawing.Point(143, 234);
        this.lookUpEdit67.Name = StringTable.goq(-1823367836);
        this.lookUpEdit67.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit67.Properties.NullText = string.Empty;
        this.lookUpEdit67.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit67.TabIndex = 51;
        this.label79.Location = new System.Drawing.Point(6, 233);
        this.label79.Name = StringTable.goq(-1823367844);
        this.label79.Size = new System.Drawing.Size(135, 20);
        this.label79.TabIndex = 50;
        this.label79.Text = StringTable.goq(-1823367858);
        this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit68.EditValue = string.Empty;
        this.lookUpEdit68.Location = new System.Drawing.Point(143, 164);
        this.lookUpEdit68.Name = StringTable.goq(-1823367890);
        this.lookUpEdit68.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit68.Properties.NullText = string.Empty;
        this.lookUpEdit68.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit68.TabIndex = 49;
        this.label80.Location = new System.Drawing.Point(6, 155);
        this.label80.Name = StringTable.goq(-1823367936);
        this.label80.Size = new System.Drawing.Size(135, 36);
        this.label80.TabIndex = 48;
        this.label80.Text = StringTable.goq(-1823367694);
        this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit69.EditValue = string.Empty;
        this.lookUpEdit69.Location = new System.Drawing.Point(143, 98);
        this.lookUpEdit69.Name = StringTable.goq(-1823367719);
        this.lookUpEdit69.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit69.Properties.NullText = string.Empty;
        this.lookUpEdit69.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit69.TabIndex = 47;
        this.label81.Location = new System.Drawing.Point(6, 97);
        this.label81.Name = StringTable.goq(-1823367759);
        this.label81.Size = new System.Drawing.Size(135, 20);
        this.label81.TabIndex = 46;
        this.label81.Text = StringTable.goq(-1823367773);
        this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label82.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label82.Location = new System.Drawing.Point(6, 16);
        this.label82.Name = StringTable.goq(-1823367777);
        this.label82.Size = new System.Drawing.Size(270, 23);
        this.label82.TabIndex = 45;
        this.label82.Text = StringTable.goq(-1823367799);
        this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lookUpEdit70.EditValue = string.Empty;
        this.lookUpEdit70.Location = new System.Drawing.Point(143, 75);
        this.lookUpEdit70.Name = StringTable.goq(-1823368096);
        this.lookUpEdit70.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit70.Properties.NullText = string.Empty;
        this.lookUpEdit70.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit70.TabIndex = 44;
        this.label83.Location = new System.Drawing.Point(6, 74);
        this.label83.Name = StringTable.goq(-1823368101);
        this.label83.Size = new System.Drawing.Size(135, 20);
        this.label83.TabIndex = 43;
        this.label83.Text = StringTable.goq(-1823368123);
        this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lookUpEdit71.EditValue = string.Empty;
        this.lookUpEdit71.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit71.Name = StringTable.goq(-1823368130);
        this.lookUpEdit71.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.lookUpEdit71.Properties.NullText = string.Empty;
        this.lookUpEdit71.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit71.TabIndex = 42;
        this.label84.Location = new System.Drawing.Point(6, 50);
        this.label84.Name = StringTable.goq(-1823368145);
        this.label84.Size = new System.Drawing.Size(135, 20);
        this.label84.TabIndex = 41;
        this.label84.Text = StringTable.goq(-1823368167);
        this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.bottomPanel.Controls.Add(this.refreshButton);
        this.bottomPanel.Controls.Add(this.addButton);
        this.bottomPanel.Controls.Add(this.rightButtonPanel);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 637);
        this.bottomPanel.Name = StringTable.goq(-1823368181);
        this.bottomPanel.Size = new System.Drawing.Size(718, 40);
        this.bottomPanel.TabIndex = 2;
        this.refreshButton.Image = (System.Drawing.Image)ButtonImages.shp();
        this.refreshButton.Location = new System.Drawing.Point(131, 8);
        this.refreshButton.Name = StringTable.goq(-1823367948);
        this.refreshButton.Size = new System.Drawing.Size(107, 24);
        this.refreshButton.TabIndex = 7;
        this.refreshButton.Text = StringTable.goq(-1823367963);
        this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
        this.addButton.Image = (System.Drawing.Image)ButtonImages.sil();
        this.addButton.Location = new System.Drawing.Point(9, 8);
        this.addButton.Name = StringTable.goq(-1823367976);
        this.addButton.Size = new System.Drawing.Size(116, 24);
        this.addButton.TabIndex = 6;
        this.addButton.Text = StringTable.goq(-1823367987);
        this.addButton.Click += new System.EventHandler(this.AddButton_Click);
        this.rightButtonPanel.Controls.Add(this.saveButton);
        this.rightButtonPanel.Controls.Add(this.closeButton);
        this.rightButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightButtonPanel.Location = new System.Drawing.Point(508, 0);
        this.rightButtonPanel.Name = StringTable.goq(-1823368032);
        this.rightButtonPanel.Size = new System.Drawing.Size(210, 40);
        this.rightButtonPanel.TabIndex = 0;
        this.saveButton.Image = (System.Drawing.Image)ButtonImages.sml();
        this.saveButton.Location = new System.Drawing.Point(24, 8);
        this.saveButton.Name = StringTable.goq(-1823350401);
        this.saveButton.Size = new System.Drawing.Size(84, 24);
        this.saveButton.TabIndex = 3;
        this.saveButton.Text = StringTable.goq(-1823350417);
        this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
        this.closeButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.goq(-1823349746));
        this.closeButton.Location = new System.Drawing.Point(114, 8);
        this.closeButton.Name = StringTable.goq(-1823349533);
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 4;
        this.closeButton.Text = StringTable.goq(-1823357449);
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        this.topPanel.Controls.Add(this.groupLabel);
        this.topPanel.Controls.Add(this.groupComboBox);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = StringTable.goq(-1823368019);
        this.topPanel.Size = new System.Drawing.Size(718, 48);
        this.topPanel.TabIndex = 0;
        this.groupLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.groupLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.groupLabel.Location = new System.Drawing.Point(9, 15);
        this.groupLabel.Name = StringTable.goq(-1823350368);
        this.groupLabel.Size = new System.Drawing.Size(86, 13);
        this.groupLabel.TabIndex = 69;
        this.groupLabel.Text = StringTable.goq(-1823368034);
        this.groupComboBox.Location = new System.Drawing.Point(101, 12);
        this.groupComboBox.Name = StringTable.goq(-1823367312);
        this.groupComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.groupComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.groupComboBox.Properties.ValidateOnEnterKey = true;
        this.groupComboBox.Size = new System.Drawing.Size(119, 20);
        this.groupComboBox.TabIndex = 68;
        this.groupComboBox.SelectedIndexChanged += new System.EventHandler(this.GroupComboBox_SelectedIndexChanged);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(718, 677);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.topPanel);
        this.Controls.Add(this.bottomPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.goq(-1823367326);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.goq(-1823367338);
        this.Load += new System.EventHandler(this.Form_Load);
        ((System.ComponentModel.ISupportInitialize)this.tabControl).EndInit();
        this.tabControl.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit3.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit4.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit5.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit6.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit7.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit8.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit9.Properties).EndInit();
        this.tabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit10.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit11.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit12.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit13.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit14.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit15.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit16.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit17.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit18.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit19.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit20.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit21.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit22.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit23.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit24.Properties).EndInit();
        this.tabPage3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit25.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit26.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit27.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit28.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit29.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit30.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit31.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit32.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit33.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit34.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit35.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit36.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit37.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit38.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit39.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit40.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit41.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit42.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit43.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit44.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit45.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit46.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit47.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit48.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit49.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit50.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit51.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit52.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit53.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit54.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit55.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit56.Properties).EndInit();
        this.tabPage4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit57.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit58.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit59.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit60.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit61.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit62.Properties).EndInit();
        this.tabPage5.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit63.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit64.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit65.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit66.Properties).EndInit();
        this.tabPage6.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit67.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit68.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit69.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit70.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lookUpEdit71.Properties).EndInit();
        this.bottomPanel.ResumeLayout(false);
        this.rightButtonPanel.ResumeLayout(false);
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.groupComboBox.Properties).EndInit();
        this.ResumeLayout(false);
    }
}
