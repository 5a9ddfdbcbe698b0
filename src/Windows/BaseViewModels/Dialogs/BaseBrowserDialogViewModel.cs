/*
 * Adds no members to BaseWindowViewModel; serves only as a distinct base type.
 */
namespace WpfUtils.Windows.BaseViewModels.Dialogs {
	public abstract class BaseBrowserDialogViewModel : BaseWindowViewModel {
	}
}
