/*
 * The look-up filler of the report and import forms; it does the same work as AllocationEngine
 * and hands each call on to it.
 */
using DevExpress.XtraEditors;

internal sealed class ComboBinder
{
    private AllocationEngine engine;

    public ComboBinder(ConnectionSettings2 connection)
    {
        engine = new AllocationEngine(connection);
    }

    /// <summary>Fills both look-ups of a from/to pair with the partners of one kind.</summary>
    public void mle(LookUpEdit from, LookUpEdit to, string kind)
    {
        engine.msv(from, kind);
        engine.msv(to, kind);
    }

    public void mli(ComboBoxEdit combo) { engine.mtb(combo); }
    public string mlj(string code) { return engine.msz(code); }
    public string mlm(string partner) { return engine.Text("SELECT name FROM partners WHERE code = @code", "@code", partner); }
    public string mlp(string code) { return engine.Text("SELECT name FROM code_list WHERE code = @code", "@code", code); }
    public string LookupName(string code) { return mlp(code); }
}
