/// <summary>
/// Licence type of this installation; either value switches an export button off (DataExportForm,
/// ImagePickerForm). No licence is read anywhere in the code, so it keeps its first value.
/// </summary>
internal sealed class AccessContext
{
    public enum LicenseType { b, HD_CHINA }

    public static LicenseType gob;
}
