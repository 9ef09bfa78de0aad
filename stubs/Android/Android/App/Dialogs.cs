// Stand-in for Android.App.Dialog, AlertDialog (with Builder) and ProgressDialog: they keep title, message and
// buttons, and the stand-in platform lists the showing ones so the host can press a button or cancel.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        private bool _open;

        public Dialog(Context context) { Context = context; }

        public Context Context { get; }

        /// <summary>Stand-in: the title as set.</summary>
        public string Title { get; private set; }

        public bool IsShowing { get; private set; }

        /// <summary>Stand-in: whether Back/cancel closes it (SetCancelable).</summary>
        public bool Cancelable { get; private set; } = true;

        /// <summary>Stand-in: the custom content (SetContentView / Builder.SetView), or null.</summary>
        public View ContentView { get; protected set; }

        public event EventHandler CancelEvent;
        public event EventHandler DismissEvent;

        public void SetTitle(string title) => Title = title;

        public void SetCancelable(bool flag) => Cancelable = flag;

        /// <summary>
        /// Does nothing in this stub, while Android uses the flag to decide whether a tap outside
        /// the window cancels the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }

        public void SetContentView(View view) => ContentView = view;

        public void Show()
        {
            _open = true;
            if (IsShowing)
                return;
            IsShowing = true;
            AndroidPlatform.DialogShown(this);
        }

        public void Hide()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            AndroidPlatform.DialogHidden(this);
        }

        public void Dismiss()
        {
            bool wasOpen = _open;
            _open = false;
            Hide();
            if (wasOpen)
                DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Cancels as the user does (Back or a tap outside): raises CancelEvent, then dismisses.</summary>
        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        private readonly Dictionary<DialogButtonType, (string Text, EventHandler<DialogClickEventArgs> Handler)> _buttons
            = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context) : base(context) { }

        /// <summary>Stand-in: the message as set.</summary>
        public string Message { get; private set; }

        public void SetMessage(string message) => Message = message;

        public void SetButton(DialogButtonType whichButton, string text, EventHandler<DialogClickEventArgs> handler)
        {
            _buttons[whichButton] = (text, handler);
        }

        /// <summary>Stand-in: the caption of a button, or null if the dialog has none.</summary>
        public string GetButtonText(DialogButtonType which) => _buttons.TryGetValue(which, out var button) ? button.Text : null;

        /// <summary>Stand-in: presses a button as the user does (its handler runs, then the dialog closes); false if there is none.</summary>
        public bool PressButton(DialogButtonType which)
        {
            if (!_buttons.TryGetValue(which, out var button))
                return false;
            button.Handler?.Invoke(this, new DialogClickEventArgs((int)which));
            Dismiss();
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Context _context;
            private string _title, _message;
            private bool _cancelable = true;
            private View _view;
            private readonly Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)> _buttons
                = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();

            public Builder(Context context) { _context = context; }

            public Builder SetTitle(string title) { _title = title; return this; }
            public Builder SetMessage(string message) { _message = message; return this; }
            public Builder SetCancelable(bool cancelable) { _cancelable = cancelable; return this; }
            public Builder SetView(View view) { _view = view; return this; }
            /// <summary>
            /// The icon id is ignored here, so no icon is kept; Android's builder sets it as the
            /// dialog's title icon.
            /// </summary>
            public Builder SetIcon(int iconId) => this;

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { _buttons[DialogButtonType.Positive] = (text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { _buttons[DialogButtonType.Negative] = (text, handler); return this; }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(_context);
                dialog.SetTitle(_title);
                dialog.SetMessage(_message);
                dialog.SetCancelable(_cancelable);
                dialog.ContentView = _view;
                foreach (var pair in _buttons)
                    dialog.SetButton(pair.Key, pair.Value.Item1, pair.Value.Item2);
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public bool Indeterminate { get; set; }
    }
}

namespace Android.Content
{
    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3
    }
}
