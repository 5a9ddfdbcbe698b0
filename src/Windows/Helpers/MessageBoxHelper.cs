/*
 * Shows modal confirmations and error lists through MessageBox. Each comes as an ownerless and an
 * owner-bound overload that differ only in the owner passed. Error texts share one layout:
 * first_line, a blank line, then one error per line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

namespace WpfUtils.Windows.Helpers {
	public static class MessageBoxHelper {
		/// <summary>
		/// Runs action only when the user answers Yes, and returns whether it ran; an exception
		/// thrown by action reaches the caller.
		/// </summary>
		public static bool AskToExecuteAction(string question, Action action) {
			var result = MessageBox.Show(
				question,
				Properties.Resources.str_Warning,
				MessageBoxButton.YesNo,
				MessageBoxImage.Question);

			var ok = result == MessageBoxResult.Yes;
			if(ok)
				action();
			return ok;
		}

		public static bool AskToExecuteAction(Window owner, string question, Action action) {
			var result = MessageBox.Show(
				owner,
				question,
				Properties.Resources.str_Warning,
				MessageBoxButton.YesNo,
				MessageBoxImage.Question);

			var ok = result == MessageBoxResult.Yes;
			if(ok)
				action();
			return ok;
		}

		/// <summary>
		/// Shows nothing and returns false for an empty list. A true result means an error box was
		/// shown; for example, two errors give first_line, an empty line and two error lines.
		/// </summary>
		public static bool ShowMessageIfErrors(string first_line, IReadOnlyList<string> errors) {
			if(errors.Count == 0)
				return false;

			var message = string.Join(Environment.NewLine, errors);
			MessageBox.Show(new StringBuilder()
					.AppendLine(first_line)
					.AppendLine()
					.AppendLine(message)
					.ToString(),
				Properties.Resources.str_Error, MessageBoxButton.OK, MessageBoxImage.Error);

			return true;
		}

		public static bool ShowMessageIfErrors(Window owner, string first_line, IReadOnlyList<string> errors) {
			if(errors.Count == 0)
				return false;

			var message = string.Join(Environment.NewLine, errors);
			var display_message = new StringBuilder()
				.AppendLine(first_line)
				.AppendLine()
				.AppendLine(message)
				.ToString();

			MessageBox.Show(owner, display_message,
				Properties.Resources.str_Error, MessageBoxButton.OK, MessageBoxImage.Error);

			return true;
		}

		/// <summary>
		/// Returns true without asking when the list is empty. Otherwise it adds the continue
		/// question after the errors and returns true only for Yes. The caption is the str_Deleting
		/// resource.
		/// </summary>
		public static bool AskToContinueIfErrors(string first_line, IReadOnlyList<string> errors) {
			if(errors.Count == 0)
				return true;

			var message = string.Join(Environment.NewLine, errors);
			var result = MessageBox.Show(new StringBuilder()
					.AppendLine(first_line)
					.AppendLine()
					.AppendLine(message)
					.AppendLine()
					.AppendLine(Properties.Resources.str_DoYouWantToContinueQ)
					.ToString(),
				Properties.Resources.str_Deleting, MessageBoxButton.YesNo, MessageBoxImage.Question);

			return result == MessageBoxResult.Yes;
		}

		public static bool AskToContinueIfErrors(Window owner, string first_line, IReadOnlyList<string> errors) {
			if(errors.Count == 0)
				return true;

			var message = string.Join(Environment.NewLine, errors);
			var display_message = new StringBuilder()
				.AppendLine(first_line)
				.AppendLine()
				.AppendLine(message)
				.AppendLine()
				.AppendLine(Properties.Resources.str_DoYouWantToContinueQ)
				.ToString();

			var result = MessageBox.Show(owner, display_message,
				Properties.Resources.str_Deleting, MessageBoxButton.YesNo, MessageBoxImage.Question);

			return result == MessageBoxResult.Yes;
		}
	}
}
