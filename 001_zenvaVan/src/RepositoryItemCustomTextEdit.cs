/*
 * The settings item of CustomTextEdit (project CustomTextEdit): a text edit's settings plus
 * IsPasswordBoxEx, which makes PasswordBoxAccessible report the editor as protected.
 * RegisterCustomTextEdit is where DevExpress would be told about the editor; the DevExpress
 * stand-in keeps no editor registry, so there is nothing to register.
 */
using DevExpress.XtraEditors.Repository;

namespace CustomTextEditDX
{
    public class RepositoryItemCustomTextEdit : RepositoryItemTextEdit
    {
        public bool IsPasswordBoxEx { get; set; }

        public static void RegisterCustomTextEdit()
        {
        }
    }
}
