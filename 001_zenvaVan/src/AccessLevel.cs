/// <summary>The right GridEditorForm asks PermissionChecker2.HasAccess for; same value as in PermissionChecker.AccessLevel.</summary>
public enum AccessLevel
{
    Delete = PermissionChecker.AccessLevel.Delete
}
