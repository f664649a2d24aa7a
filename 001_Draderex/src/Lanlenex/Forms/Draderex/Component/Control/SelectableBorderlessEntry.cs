using System;
using Xamarin.Forms;

namespace Lanlenex.Forms.Draderex.Component.Control
{
    /// <summary>
    /// An entry whose text can be selected from code; its renderer handles OnSelect.
    /// </summary>
    public class SelectableBorderlessEntry : Entry
    {
        public event EventHandler<SelectionEventArgs> OnSelect;

        public void Select(int start, int stop)
        {
            OnSelect?.Invoke(this, new SelectionEventArgs(start, stop));
        }
    }
}
