/*
 * Base for user controls shown as window content. Constructing one first makes sure a WPF
 * Application exists, then merges a style dictionary, either the one passed in or the flat
 * default, followed by the settings form styles. WindowBuilder reads ResizeMode when it hosts the
 * control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WpfUtils.Windows.Helpers;

namespace WpfUtils.Windows.BaseViews {
	public abstract class BaseView : UserControl {
		private const string MAIN_FLAT_STYLE_DICTIONARY_PATH = "pack://application:,,,/WpfUtils;component/Styles/MainFlatStyleDictionary.xaml";
		private const string SETTINGS_FORM_STYLE_PATH = "pack://application:,,,/WpfUtils;component/Styles/SettingsFormStyle.xaml";
		
		public ResizeMode ResizeMode { get; set; } = ResizeMode.CanResize;
		public bool CanFireOkCommandOnEnterKey { get; set; } = true;

		protected BaseView(Uri? style_resource_dictionary_uri = null) {
			ApplicationHelper.CreateIfNotExist();
			
			style_resource_dictionary_uri ??= new Uri(MAIN_FLAT_STYLE_DICTIONARY_PATH, UriKind.Absolute);
			var style_dictionary = new ResourceDictionary {Source = style_resource_dictionary_uri};
			// The settings form dictionary is merged after the style dictionary, so its entries
			// win when both define the same key.
			Resources.MergedDictionaries.Add(style_dictionary);
			Resources.MergedDictionaries.Add(new ResourceDictionary {
				Source = new Uri(SETTINGS_FORM_STYLE_PATH, UriKind.Absolute),
			});
		}
	}
}
