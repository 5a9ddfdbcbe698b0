/*
 * Masked time entry over a TextBox that keeps its text at the eight characters of hh:mm:ss: hours
 * sit at indices 0-1, minutes at 3-4 and seconds at 6-7, with colons at 2 and 5. Text follows
 * TimeValue. A typed digit overwrites one character and is kept only if the whole text parses as a
 * time. Arrow keys step the area under the caret by one unit within a single day, and the
 * property-changed callback redraws Text after each value change. The editing rules mirror
 * DatePickerTextBox, but the value is a non-nullable TimeSpan.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfUtils.CustomControls.Standard
{
	public class TimePickerTextBox : TextBox
	{
		/// <summary>
		/// Two-way by default; it starts at zero to match DEFAULT_TEXT, and the callback redraws
		/// the text whenever the value changes.
		/// </summary>
		public static readonly DependencyProperty TimeValueProperty = DependencyProperty
			.Register( nameof( TimeValue ), typeof( TimeSpan ), typeof( TimePickerTextBox ),
				new FrameworkPropertyMetadata( TimeSpan.Zero, TimeValueChanged ) { BindsTwoWayByDefault = true } );

		public TimeSpan TimeValue
		{
			get => ( TimeSpan )GetValue( TimeValueProperty );
			set
			{
				SetValue( TimeValueProperty, value );
				// Pushes the new value to the bound source explicitly; when no binding is set,
				// this step is skipped.
				GetBindingExpression( TimeValueProperty )?.UpdateSource();
			}
		}

		private const string DEFAULT_TEXT = "00:00:00";

		/// <summary>
		/// TimeSpan custom formats need the colons escaped as literals; hh is the hours component,
		/// 0 to 23.
		/// </summary>
		private const string TIME_FORMAT = @"hh\:mm\:ss";

		private enum Area
		{
			Hours,
			Minutes,
			Seconds,
		}

		public TimePickerTextBox()
		{
			TextAlignment = TextAlignment.Center;
			Width = 55;
			Height = 18;
			VerticalContentAlignment = VerticalAlignment.Center;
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
			// Delete and Backspace are swallowed so the text never loses characters.
			if ( e.Key == Key.Delete || e.Key == Key.Back )
				e.Handled = true;

			switch ( e.Key )
			{
				case Key.Left:
				{
					Area area = GetCurrentCursorArea();

					// Left from Hours stays on Hours, and from any other area it moves one area to
					// the left.
					if ( area == Area.Hours )
						SelectArea( Area.Hours );
					else if ( area == Area.Minutes )
						SelectArea( Area.Hours );
					else
						SelectArea( Area.Minutes );
				}

					break;

				case Key.Right:
				{
					Area area = GetCurrentCursorArea();

					if ( area == Area.Hours )
						SelectArea( Area.Minutes );
					else if ( area == Area.Minutes )
						SelectArea( Area.Seconds );
					else
						SelectArea( Area.Seconds );
				}

					break;

				case Key.Up:
				{
					Area area = GetCurrentCursorArea();

					// The step is one hour, one minute or one second, depending on the area.
					TimeSpan time = TimeValue + CalculateTimeIncrement( area );

					// Steps that would reach a full day are dropped rather than wrapped: at
					// 23:30:00, Up on hours gives 24:30:00, which is rejected, so the value stays
					// unchanged.
					if ( time.Ticks < TimeSpan.TicksPerDay )
						TimeValue = time;

					// No explicit redraw is needed here, because a changed TimeValue redraws the
					// text through TimeValueChanged.
					SelectArea( area );
				}

					break;

				case Key.Down:
				{
					Area area = GetCurrentCursorArea();

					TimeSpan time = TimeValue - CalculateTimeIncrement( area );

					// Steps below zero are dropped too: at 00:00:30, Down on minutes gives a
					// negative span and nothing changes.
					if ( time.Ticks >= 0 )
						TimeValue = time;

					SelectArea( area );
				}

					break;
			}
		}

		private Area GetCurrentCursorArea()
		{
			// Positions 0-2 are hours, 3-5 are minutes, and 6 onward are seconds.
			if ( CaretIndex < 3 )
				return Area.Hours;
			else if ( CaretIndex < 6 )
				return Area.Minutes;
			else
				return Area.Seconds;
		}

		private void OnPreviewTextInput( object sender, TextCompositionEventArgs e )
		{
			// Every typed character is marked handled, so edits happen only through the overwrite
			// below.
			e.Handled = true;

			// If the text has lost its eight characters by another route, it is redrawn from
			// TimeValue and this keystroke is dropped.
			if ( Text.Length != 8 )
			{
				UpdateTextFromValue();
				return;
			}

			if ( !ValidateInput( e.Text, out char input_char ) )
				return;

			// A caret on a colon or at the end moves to the start of its area (2 to 0, 5 to 3, 8
			// to 6).
			if ( CaretIndex == 2 )
				CaretIndex = 0;

			if ( CaretIndex == 5 )
				CaretIndex = 3;

			if ( CaretIndex >= 8 )
				CaretIndex = 6;

			int old_caret_index = CaretIndex;

			StringBuilder sb = new StringBuilder( Text )
			{
				[CaretIndex] = input_char,
			};

			string text = sb.ToString();

			// Typing 7 at caret 0 of "12:00:00" gives "72:00:00", which fails, so the redraw below
			// restores the old text; typing 1 instead gives "11:00:00" and sets TimeValue.
			if ( TryParseInput( text, out TimeSpan time ) )
			{
				if ( time.Ticks >= 0 )
					TimeValue = time;
			}

			UpdateTextFromValue();

			// The caret advances one place, or goes to 6 after the last seconds digit; the checks
			// below keep it inside its area, so after the second hours digit (caret 1 to 2) it
			// returns to 0.
			CaretIndex = old_caret_index + 1 < Text.Length ? old_caret_index + 1 : Text.Length - 2;

			if ( CaretIndex == 2 )
				CaretIndex = 0;

			if ( CaretIndex == 5 )
				CaretIndex = 3;

			if ( CaretIndex >= 8 )
				CaretIndex = 6;

			// Selecting one character shows which digit the next keystroke will overwrite.
			Select( CaretIndex, 1 );
		}

		private void SelectArea( Area area )
		{
			switch ( area )
			{
				case Area.Hours:
					CaretIndex = 0;
					SetSelectionAsync( 0 );
					break;

				case Area.Minutes:
					CaretIndex = 3;
					SetSelectionAsync( 3 );
					break;

				case Area.Seconds:
					CaretIndex = 6;
					SetSelectionAsync( 6 );
					break;
			}
		}

		private void SetSelectionAsync( int caret_index )
		{
			// Posted at Background priority so the two-character selection is applied after the
			// key event has been processed.
			Dispatcher.BeginInvoke( new Action( () =>
			{
				Focus();
				Select( caret_index, 2 );
			} ), System.Windows.Threading.DispatcherPriority.Background );
		}

		private TimeSpan CalculateTimeIncrement( Area selected_area )
		{
			switch ( selected_area )
			{
				case Area.Hours:
					return TimeSpan.FromHours( 1 );

				case Area.Minutes:
					return TimeSpan.FromMinutes( 1 );

				default:
					return TimeSpan.FromSeconds( 1 );
			}
		}

		private bool TryParseInput( string text, out TimeSpan time )
		{
			try
			{
				// Any text that does not match the format, including minutes or seconds above 59,
				// throws and is caught.
				time = TimeSpan.ParseExact( text, TIME_FORMAT, CultureInfo.InvariantCulture );
				return true;
			}
			catch ( Exception )
			{
				time = TimeSpan.Zero;
				return false;
			}
		}

		public void UpdateTextFromValue()
		{
			// Text is rewritten from TimeValue, and the Text binding, if any, is pushed to its
			// source too.
			Text = TimeValue.ToString( TIME_FORMAT ) ?? DEFAULT_TEXT;
			GetBindingExpression( TextProperty )?.UpdateSource();
		}

		private bool ValidateInput( string text, out char input_char )
		{
			input_char = '\0';

			if ( text.Length != 1 )
				return false;

			input_char = Convert.ToChar( text );

			// Only a single numeric character passes.
			return char.IsNumber( input_char );
		}

		private static void TimeValueChanged( DependencyObject sender,
			DependencyPropertyChangedEventArgs e )
		{
			// Runs on every change of TimeValue, whether from the user or a binding, and keeps
			// Text in step with it.
			if ( e.Property == TimeValueProperty )
			{
				if ( sender is TimePickerTextBox box )
					box.UpdateTextFromValue();
			}
		}
	}
}
