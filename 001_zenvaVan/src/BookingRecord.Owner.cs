/*
 * The owner link of BookingRecord.
 */
public sealed partial class BookingRecord
{
    public void SetOwner(zenvaVan.InvoiceForm owner)
    {
        Owner = owner;
        saveThroughOwner = record => owner.ApplyRecord(record, true);
    }
}
