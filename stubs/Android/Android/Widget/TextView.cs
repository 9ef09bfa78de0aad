// Stand-in for the Android.Widget text and button widgets: they keep text, hint, input type and checked state.
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = string.Empty;

        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2
        }

        public virtual string Text
        {
            get => _text;
            set => _text = value ?? string.Empty;
        }

        public string Hint { get; set; }

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        /// <summary>
        /// The buffer type is ignored in this stub, which keeps only the text.
        /// </summary>
        public void SetText(string text, BufferType type) => Text = text;

        /// <summary>
        /// Text colour and typeface are ignored here, while Android applies them to the drawn text.
        /// </summary>
        public void SetTextColor(Color color) { }

        public void SetTypeface(Typeface tf, TypefaceStyle style) { }

        internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (attrs.Android("text") != null)
                _text = attrs.Text("text") ?? string.Empty;
            if (attrs.Android("hint") != null)
                Hint = attrs.Text("hint");
            switch (attrs.Android("inputType"))
            {
                case null: break;
                case "textPassword": InputType = InputTypes.ClassText | InputTypes.TextVariationPassword; break;
                case "numberPassword": InputType = InputTypes.ClassNumber | InputTypes.NumberVariationPassword; break;
                case "number": InputType = InputTypes.ClassNumber; break;
                case "textUri": InputType = InputTypes.ClassText | InputTypes.TextVariationUri; break;
                case "textMultiLine": InputType = InputTypes.ClassText | InputTypes.TextFlagMultiLine; break;
                // Any other inputType value, including combined ones such as "text|textCapWords",
                // becomes plain text here, unlike Android, which reads each flag.
                default: InputType = InputTypes.ClassText; break;
            }
            if (attrs.Android("password") == "true")
                InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CompoundButton : Button
    {
        private bool _checked;

        public CompoundButton(Context context) : base(context) { }

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                OnCheckedChanged();
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        internal virtual void OnCheckedChanged() { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>A tap: toggles, then raises Click (as Android's performClick does).</summary>
        public override bool PerformClick()
        {
            Toggle();
            // Always returns true here, unlike Android's CompoundButton, which toggles and then
            // returns whether a click listener handled the tap.
            base.PerformClick();
            return true;
        }

        internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (attrs.Android("checked") == "true")
                _checked = true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ToggleButton : CompoundButton
    {
        private string _textOn = "ON", _textOff = "OFF";

        public ToggleButton(Context context) : base(context) { Text = _textOff; }

        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { Text = _textOff; }

        internal override void OnCheckedChanged() => Text = Checked ? _textOn : _textOff;

        internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (attrs.Android("textOn") != null)
                _textOn = attrs.Text("textOn");
            if (attrs.Android("textOff") != null)
                _textOff = attrs.Text("textOff");
            OnCheckedChanged();
        }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        TextVariationUri = 16,
        TextVariationEmailAddress = 32,
        TextVariationPassword = 128,
        TextVariationVisiblePassword = 144,
        TextFlagMultiLine = 131072,
        NumberVariationPassword = 16
    }
}
