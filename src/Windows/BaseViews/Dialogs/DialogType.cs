namespace WpfUtils.Windows.BaseViews.Dialogs {
	/// <summary>
	/// The dialog shell that BaseDialogManager builds around a view.
	/// </summary>
	public enum DialogType {
		Browser,
		Editor,
		Selector,
	}
}
