/*
 * Adds nothing to BaseWindowViewModel; the example's TextEditViewModel derives from it.
 */
namespace WpfUtils.Windows.BaseViewModels.Dialogs {
	public abstract class BaseEditorDialogViewModel : BaseWindowViewModel {
	}
}
