/*
 * Adds no members to BaseWindowViewModel; only its type sets it apart.
 */
namespace WpfUtils.Windows.BaseViewModels.Dialogs {
	public abstract class BaseSelectDialogViewModel : BaseWindowViewModel {
	}
}
