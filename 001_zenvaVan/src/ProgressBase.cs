/*
 * Base of the records kept by StateHolder (Cursor): each reports its record-type code.
 */
internal abstract class ProgressBase
{
    public abstract byte __necf4bcc37efec6c0a710ace9();
}
