/// <summary>
/// The callbacks that RunReset hands to Invoke, run on the UI thread: gtj shows the backup output
/// (reportText) under the current status while the run carries on; a step that ends the run shows
/// the log through ShowResult with the step's error (LastError) or the failure text (StatusText);
/// gtu closes a finished run through OnRunFinished.
/// </summary>
public sealed partial class ExportForm
{
    private sealed partial class RunState
    {
        public void gtj() { new MessageForm(Owner.lcMessage.Text, Owner.reportText).Show(Owner); }
        public void gtk() { Owner.ShowResult(LastError); }
        public void gtl() { Owner.ShowResult(LastError); }
        public void gtm() { Owner.ShowResult(LastError); }
        public void gtn() { Owner.ShowResult(LastError); }
        public void gto() { Owner.ShowResult(LastError); }
        public void gtp() { Owner.ShowResult(LastError); }
        public void gtq() { Owner.ShowResult(LastError); }
        public void gtr() { Owner.ShowResult(LastError); }
        public void gts() { Owner.ShowResult(LastError); }
        public void gtt() { Owner.ShowResult(LastError); }
        public void gtu() { Owner.OnRunFinished(); }
    }

    private sealed partial class PageRequest
    {
        public void gte() { Run.Owner.ShowResult(Run.StatusText); }
    }

    private sealed partial class ErrorReport
    {
        public void gtb() { Request.Run.Owner.ShowResult(Request.Run.StatusText); }
    }
}
