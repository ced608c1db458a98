using DevExpress.XtraEditors;

/// <summary>
/// Other names under which EntryForm and InvoiceForm call RecordGateway's methods. Overloads share
/// one name (gmz, Calculate), and same-signature methods take gmz, gna, gnb, gnc in the order they
/// stand in RecordGateway.cs; each name hands on to the method of that signature.
/// </summary>
internal static class RecordGatewayNames
{
    public static double gmz(this RecordGateway g, string item, string unit, double quantity) => g.FetchScaledValue(item, unit, quantity);
    public static int gmz(this RecordGateway g, string a, string b, string item, string v1, string v2, string v3, string v4, ref RecordWriter w) => g.QueueAuditRecord(a, b, item, v1, v2, v3, v4, ref w);
    public static int gmz(this RecordGateway g, string a, string v1, string b, double quantity, string active, ref RecordWriter w) => g.QueueStatusFlag(a, v1, b, quantity, active, ref w);
    public static int gmz(this RecordGateway g, string a, string v1, string v2, double quantity, string v3, string v4, double price, string active, ref RecordWriter w) => g.QueueValidateStatus(a, v1, v2, quantity, v3, v4, price, active, ref w);
    public static int gnb(this RecordGateway g, string a, string item, string v1, string v2, ref RecordWriter w) => g.QueueFilterCommand(a, item, v1, v2, ref w);
    public static int gnc(this RecordGateway g, string a, string item, string v1, string v2, ref RecordWriter w) => g.QueueCriteriaCommand(a, item, v1, v2, ref w);
    public static double vxn(this RecordGateway g, string code) => g.FetchNumberByCode(code);

    public static double Calculate(this RecordGateway g, string item, string unit, double quantity) => g.FetchScaledValue(item, unit, quantity);
    public static double Calculate(this RecordGateway g, string a, string b, string c, double value) => g.FetchConvertedAmount(a, b, c, value);
    public static int Calculate(this RecordGateway g, string code, PictureEdit photo, LabelControl label, ref string item, ref string aux, ref string description, ref string unit, ref double price, ref string tax, string filter, ref string group, ValueConverter.SearchScope scope, bool activeOnly, ref string detail)
        => g.LoadRecordDetailsWithOptions(code, photo, label, ref item, ref aux, ref description, ref unit, ref price, ref tax, filter, ref group, scope, activeOnly, ref detail);
}
