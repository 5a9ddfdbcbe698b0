using System;
using System.Collections.Generic;
using System.IO;
using Solrovan;
using WpfUtils.Windows.BaseViewModels.Dialogs;
using WpfUtils.Windows.BaseViews.Dialogs;
using WpfUtils.Windows.Helpers;
using WpfUtils.Windows.Utils;

namespace WpfUtils.Example {
	/// <summary>
	/// The view model that StringEditDialogView binds.
	/// </summary>
	public class TextEditViewModel : BaseEditorDialogViewModel {
		public string TextContent { get; set; }
	}

	public class ExampleDialogManager : BaseDialogManager {
		public override Dictionary<Type, DialogInfo> ViewInfoDictionary { get; } = new Dictionary<Type, DialogInfo> {
			[typeof(TextEditViewModel)] = new DialogInfo(DialogType.Editor,
				() => new StringEditDialogView {Width = 400, Height = 300}),
		};
	}

	public static class Program {
		private const string TEXT_FILE_PATH = "example.txt";

		/// <summary>
		/// Edits a text in the editor dialog and, on OK, asks whether to save it to a file.
		/// </summary>
		[STAThread]
		public static void Main() {
			// With a settings store, the dialog's position is saved on close and restored when it opens
			// again.
			SolrovanEnvironment.ConfigurationImpl = new InMemoryConfiguration();

			var view_model = new TextEditViewModel {WindowTitle = "Edit text", TextContent = string.Empty};

			if(new ExampleDialogManager().ShowDialog(view_model, IntPtr.Zero) != true)
				return;

			MessageBoxHelper.AskToExecuteAction($"Save the text to {TEXT_FILE_PATH}?",
				() => File.WriteAllText(TEXT_FILE_PATH, view_model.TextContent));
		}
	}
}
