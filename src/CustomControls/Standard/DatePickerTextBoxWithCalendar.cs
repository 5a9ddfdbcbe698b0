/*
 * Composes a date editor from a DatePickerTextBox and a standard WPF DatePicker, placed side by
 * side in this horizontal StackPanel. Both children bind two-way to the same property path, named
 * by BindingDateProp and resolved against the inherited DataContext. A date picked in the calendar
 * therefore reaches the text box through the source, and the other way round. The children are
 * rebuilt on each DataContext change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace WpfUtils.CustomControls.Standard
{
	public class DatePickerTextBoxWithCalendar : StackPanel
	{
		public static readonly DependencyProperty BindingDatePropProperty = DependencyProperty
			.Register( nameof( BindingDateProp ), typeof( string ), typeof( DatePickerTextBoxWithCalendar ) );

		/// <summary>
		/// Must be set before the DataContext arrives, because it is read only when the children
		/// are built.
		/// </summary>
		public string BindingDateProp
		{
			get => ( string )GetValue( BindingDatePropProperty );
			set => SetValue( BindingDatePropProperty, value );
		}

		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty
			.Register( nameof( IsReadOnly ), typeof( bool ), typeof( DatePickerTextBoxWithCalendar ) );

		/// <summary>
		/// Also read only at build time: it makes the text box read-only and collapses the calendar
		/// picker, and later changes do not rebuild the children.
		/// </summary>
		public bool IsReadOnly
		{
			get => ( bool )GetValue( IsReadOnlyProperty );
			set => SetValue( IsReadOnlyProperty, value );
		}

		public DatePickerTextBoxWithCalendar()
		{
			DataContextChanged += OnDataContextChanged;
		}

		private void OnDataContextChanged( object sender, DependencyPropertyChangedEventArgs e )
		{
			// Clearing first keeps repeated DataContext changes from stacking duplicate children.
			Children.Clear();

			Margin = new Thickness( 0d );

			DatePickerTextBox date_text_box = new DatePickerTextBox
			{
				VerticalAlignment = VerticalAlignment.Center,
				TextAlignment = TextAlignment.Center,
				VerticalContentAlignment = VerticalAlignment.Center,
				Margin = new Thickness( 0d ),
				IsReadOnly = IsReadOnly,
				Width = 72d,
				Height = 20d,
			};
			BindingOperations.SetBinding( date_text_box, DatePickerTextBox.DateValueProperty,
				new Binding( BindingDateProp ) { Mode = BindingMode.TwoWay, StringFormat = DatePickerTextBox.DATE_FORMAT } );

			DatePicker date_picker = new DatePicker
			{
				VerticalAlignment = VerticalAlignment.Center,
				Width = 28d,
				BorderThickness = new Thickness( 0d ),
				SelectedDateFormat = DatePickerFormat.Short,
				Visibility = IsReadOnly ? Visibility.Collapsed : Visibility.Visible,
				Margin = new Thickness( 0d, -2d, 0d, -2d ),
			};
			BindingOperations.SetBinding( date_picker, DatePicker.SelectedDateProperty,
				new Binding( BindingDateProp ) { Mode = BindingMode.TwoWay } );

			Orientation = Orientation.Horizontal;

			Children.Add( date_text_box );
			Children.Add( date_picker );
		}
	}
}
