/*
 * The edit modes that GridEditorForm.Posting.cs and RecordEditForm.Events.cs name without the ValueConverter
 * prefix. Their editMode fields are ValueConverter.EditMode and are compared with these names, so
 * the names stand for the same ValueConverter.EditMode values. Empty (no document loaded) is None.
 */
static class EditMode
{
    public const ValueConverter.EditMode Add = ValueConverter.EditMode.Add;
    public const ValueConverter.EditMode Browse = ValueConverter.EditMode.Browse;
    public const ValueConverter.EditMode Edit = ValueConverter.EditMode.Edit;
    public const ValueConverter.EditMode Empty = ValueConverter.EditMode.None;
    public const ValueConverter.EditMode New = ValueConverter.EditMode.New;
}
