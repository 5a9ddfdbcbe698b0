/*
 * Masked date entry over a TextBox whose text is kept at the ten characters of dd.MM.yyyy: days
 * sit at indices 0-1, months at 3-4 and years at 6-9, with dots at 2 and 5. A typed digit
 * overwrites one character in place. The edit is kept only if the whole text still parses as a
 * date, which then becomes DateValue; otherwise the text is redrawn from DateValue. Arrow keys
 * move between the three areas or step the area under the caret by one unit. Each change of
 * DateValue, whether from the user or from the binding, is copied back into Text by the
 * property-changed callback.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfUtils.CustomControls.Standard
{
	public class DatePickerTextBox : TextBox
	{
		public const string DEFAULT_TEXT = "01.01.2000";

		/// <summary>
		/// Two-way by default, so a plain binding writes user edits back; the callback redraws Text
		/// whenever the value changes, including changes that come from the source.
		/// </summary>
		public static readonly DependencyProperty DateValueProperty = DependencyProperty
			.Register( nameof( DateValue ), typeof( DateTime? ), typeof( DatePickerTextBox ),
				new FrameworkPropertyMetadata( new DateTime( 2000, 1, 1 ), DateValueChanged ) { BindsTwoWayByDefault = true } );

		public DateTime? DateValue
		{
			get => ( DateTime? )GetValue( DateValueProperty );
			set
			{
				SetValue( DateValueProperty, value );
				// Pushes the new value to the bound source explicitly; when no binding is set,
				// this step is skipped.
				GetBindingExpression( DateValueProperty )?.UpdateSource();
			}
		}

		public const string DATE_FORMAT = "dd.MM.yyyy";

		private enum Area
		{
			Days,
			Months,
			Years
		}

		public DatePickerTextBox()
		{
			TextAlignment = TextAlignment.Center;
			Text = DEFAULT_TEXT;

			PreviewTextInput += OnPreviewTextInput;
			PreviewKeyDown += OnPreviewKeyDown;

			DataContextChanged += OnDataContextChanged;
		}

		private void OnDataContextChanged( object sender, DependencyPropertyChangedEventArgs e )
		{
			UpdateTextFromValue();
		}

		private void OnPreviewKeyDown( object sender, KeyEventArgs e )
		{
			// Delete and Backspace are swallowed so the text never loses characters; the switch
			// then reaches its default case and returns.
			if ( e.Key == Key.Delete || e.Key == Key.Back )
				e.Handled = true;

			switch ( e.Key )
			{
				case Key.Left:
				{
					Area area = GetCurrentCursorArea();

					// Left from Days stays on Days, and from Months or Years it moves one area to
					// the left.
					if ( area == Area.Days )
						SelectArea( Area.Days );
					else if ( area == Area.Months )
						SelectArea( Area.Days );
					else
						SelectArea( Area.Months );
				}

					break;

				case Key.Right:
				{
					Area area = GetCurrentCursorArea();

					if ( area == Area.Days )
						SelectArea( Area.Months );
					else if ( area == Area.Months )
						SelectArea( Area.Years );
					else
						SelectArea( Area.Years );
				}

					break;

				case Key.Up:
				{
					Area area = GetCurrentCursorArea();

					// A null DateValue has nothing to step, so the key does nothing.
					if ( DateValue == null )
						return;

					// AddMonths and AddYears keep the day in range, so stepping 31.01 up by one
					// month lands on the last day of February.
					if ( area == Area.Days )
						DateValue = DateValue.Value.AddDays( 1 );
					else if ( area == Area.Months )
						DateValue = DateValue.Value.AddMonths( 1 );
					else if ( area == Area.Years )
						DateValue = DateValue.Value.AddYears( 1 );

					SelectArea( area );
				}

					break;

				case Key.Down:
				{
					Area area = GetCurrentCursorArea();

					if ( DateValue == null )
						return;

					if ( area == Area.Days )
						DateValue = DateValue.Value.AddDays( -1 );
					else if ( area == Area.Months )
						DateValue = DateValue.Value.AddMonths( -1 );
					else if ( area == Area.Years )
						DateValue = DateValue.Value.AddYears( -1 );

					SelectArea( area );
				}

					break;

				default:
					return;
			}

			// Reached after every arrow key; it redraws the text from DateValue.
			UpdateTextFromValue();
		}

		private void OnPreviewTextInput( object sender, TextCompositionEventArgs e )
		{
			// All typed text is marked handled, so the TextBox never inserts characters itself and
			// edits happen only through the overwrite below.
			e.Handled = true;

			// If the text has lost its fixed length by another route, it is redrawn from DateValue
			// and this keystroke is dropped.
			if ( Text.Length != 10 )
			{
				UpdateTextFromValue();
				return;
			}

			if ( !ValidateInput( e.Text, out char input_char ) )
				return;

			// A caret on a dot or past the end moves to the start of that area (2 to 0, 5 to 3, 10
			// to 6), so the write never lands on a separator.
			if ( CaretIndex == 2 )
				CaretIndex = 0;

			if ( CaretIndex == 5 )
				CaretIndex = 3;

			if ( CaretIndex >= 10 )
				CaretIndex = 6;

			int old_caret_index = CaretIndex;

			// The digit replaces the character at the caret: with "15.03.2000" and the caret at 0,
			// typing 2 gives "25.03.2000".
			StringBuilder sb = new StringBuilder( Text )
			{
				[CaretIndex] = input_char,
			};

			string text = sb.ToString();

			// Only text that parses as a real date changes DateValue; typing 3 at caret 0 gives
			// "35.03.2000", which fails, and the redraw below restores the old text.
			if ( TryParseInput( text, out DateTime date ) )
			{
				if ( date.Ticks >= 0 )
					DateValue = date;
			}

			UpdateTextFromValue();

			// The caret advances one place, or goes to 8 after the last year digit; the checks
			// below wrap it back inside its area, so after the second day digit (caret 1 to 2) it
			// returns to 0 instead of moving on to the months.
			CaretIndex = old_caret_index + 1 < Text.Length ? old_caret_index + 1 : Text.Length - 2;

			if ( CaretIndex == 2 )
				CaretIndex = 0;

			if ( CaretIndex == 5 )
				CaretIndex = 3;

			if ( CaretIndex >= 10 )
				CaretIndex = 6;

			// Selecting one character shows which digit the next keystroke will overwrite.
			Select( CaretIndex, 1 );
		}

		private Area GetCurrentCursorArea()
		{
			// Positions 0-2 count as days and 3-5 as months, so a caret just after a dot belongs
			// to the area that follows it.
			if ( CaretIndex < 3 )
				return Area.Days;
			else if ( CaretIndex < 6 )
				return Area.Months;
			else
				return Area.Years;
		}

		private void SelectArea( Area area )
		{
			switch ( area )
			{
				case Area.Days:
					CaretIndex = 0;
					SetSelectionAsync( 0 );
					break;

				case Area.Months:
					CaretIndex = 3;
					SetSelectionAsync( 3 );
					break;

				case Area.Years:
					CaretIndex = 6;
					SetSelectionAsync( 6 );
					break;
			}
		}

		private void SetSelectionAsync( int caret_index )
		{
			// Posted at Background priority so the selection is applied after the current key has
			// been processed; arrow keys are not marked handled, and the TextBox's own caret
			// movement could otherwise win. Focus makes the selection visible.
			Dispatcher.BeginInvoke( new Action( () =>
			{
				Focus();
				// Days and months are two characters wide, and the year is four.
				int length = ( caret_index < 6 ? 2 : 4 );

				Select( caret_index, length );
			} ), System.Windows.Threading.DispatcherPriority.Background );
		}

		private bool TryParseInput( string text, out DateTime date )
		{
			try
			{
				// Exact parsing with the invariant culture accepts only a two-digit day and month
				// and a four-digit year that form a valid date; anything else throws and is caught
				// below.
				date = DateTime.ParseExact( text, DATE_FORMAT, CultureInfo.InvariantCulture );

				return true;
			}
			catch ( Exception )
			{
				date = new DateTime( 2000, 1, 1 );
				return false;
			}
		}

		public void UpdateTextFromValue()
		{
			// A null DateValue renders as DEFAULT_TEXT, which keeps the fixed length; the Text
			// binding, if any, is pushed to its source as well.
			Text = DateValue?.ToString( DATE_FORMAT ) ?? DEFAULT_TEXT;
			GetBindingExpression( TextProperty )?.UpdateSource();
		}

		private bool ValidateInput( string text, out char input_char )
		{
			// The out value is assigned before the length check because every return path must set
			// it.
			input_char = '\0';

			if ( text.Length != 1 )
				return false;

			input_char = Convert.ToChar( text );

			return char.IsNumber( input_char );
		}

		private static void DateValueChanged( DependencyObject sender,
			DependencyPropertyChangedEventArgs e )
		{
			// Registered in the property metadata, so it runs on every change of DateValue on any
			// instance, including changes made by a binding.
			if ( e.Property == DateValueProperty )
			{
				if ( sender is DatePickerTextBox box )
					box.UpdateTextFromValue();
			}
		}
	}
}
