namespace WpfUtils.Windows.BaseViews.Dialogs {
	/// <summary>
	/// The editor shell whose OK button reads Select.
	/// </summary>
	public class BaseSelectDialogView : BaseEditorDialogView {
		public BaseSelectDialogView(BaseView child_element) : base(child_element) {
			OkButton.Content = Properties.Resources.str_Select;
		}
	}
}
