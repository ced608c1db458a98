/*
 * A DevExpress text editor that registers its repository item type once, before first use, and
 * supplies PasswordBoxAccessible, built from its typed properties, as its accessibility object.
 */
using System.ComponentModel;

using CustomTextEditDX; // Project CustomTextEdit
using DevExpress.Accessibility;
using DevExpress.XtraEditors;

#region CustomTextEdit
[ToolboxItem(true)]
public sealed class CustomTextEdit : TextEdit {
	static CustomTextEdit() { RepositoryItemCustomTextEdit.RegisterCustomTextEdit(); }

	public CustomTextEdit() {
	}

	protected override BaseAccessible CreateAccessibleInstance() {
		return new PasswordBoxAccessible(GetCustomProperties());
	}

	public RepositoryItemCustomTextEdit GetCustomProperties() {
		// The `as` cast yields null when Properties is another repository item type.
		return base.Properties as RepositoryItemCustomTextEdit;
	}

	public override string EditorTypeName {
		get { return StringLookup.alk(-374582082); }
	}
}
#endregion CustomTextEdit
