/*
 * The owner link of BookingRecord (kept out of the build until zenvaVan.InvoiceForm compiles).
 */
public sealed partial class BookingRecord
{
    public void SetOwner(zenvaVan.InvoiceForm owner)
    {
        Owner = owner;
        saveThroughOwner = record => owner.ApplyRecord(record, true);
    }
}
