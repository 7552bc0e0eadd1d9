/*
 * An EditText where pressing Back while editing cancels the edit. On gaining focus it saves the
 * current text. Back hides the soft keyboard, puts the saved text back and drops focus.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace Timer2.Views
{
	public class CustomEditView : EditText
	{
		private string valueBeforeEdit;

		public CustomEditView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();

			// Both constructors record the pre-edit value, so Back restores it.
			FocusChange += CustomEditView_FocusChange;
		}

		private void CustomEditView_FocusChange(object sender, FocusChangeEventArgs e)
		{
			if(e.HasFocus)
                valueBeforeEdit = Text;
        }

		public CustomEditView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
			FocusChange += CustomEditView_FocusChange;
		}

		private void Initialize()
		{
			
		}

		/// <summary>
		/// Returning true consumes Back before the input method sees it, so the key does not go on
		/// to other handlers. All other keys go to the base handler.
		/// </summary>
		public override bool OnKeyPreIme(Keycode code, KeyEvent ev)
		{
			if (code == Keycode.Back)
			{
				InputMethodManager imm = (InputMethodManager)Android.App.Application.Context.GetSystemService(Context.InputMethodService);
				imm.HideSoftInputFromWindow(WindowToken, 0);
				Text = valueBeforeEdit;
				// Losing focus fires FocusChange with HasFocus false, which leaves the saved value
				// untouched.
				ClearFocus();
				return true;
			}
			return base.OnKeyPreIme(code, ev);
		}
	}
}
