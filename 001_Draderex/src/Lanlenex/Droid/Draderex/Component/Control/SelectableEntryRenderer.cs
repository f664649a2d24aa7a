/*
 * Android renderer for SelectableBorderlessEntry that selects a text range when the element raises
 * OnSelect. The handler moves from the old element to the new one on each element change and is
 * removed on dispose, so the renderer stops reacting to an entry it no longer shows.
 */
#region Using Directives

using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using Draderex.Component.Control;
using Lanlenex.Droid.Draderex.Component.Control;
using Lanlenex.Forms.Draderex.Component.Control;
using Xamarin.Forms.Platform.Android;

#endregion

[assembly: Xamarin.Forms.ExportRenderer(typeof(SelectableBorderlessEntry), typeof(SelectableEntryRenderer))]

namespace Lanlenex.Droid.Draderex.Component.Control
{
    public class SelectableEntryRenderer : EntryRenderer
    {
        public SelectableEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement is SelectableBorderlessEntry oldEntry)
                oldEntry.OnSelect -= SelectableEntryRenderer_OnSelectAsync;
            if (e.NewElement is SelectableBorderlessEntry newEntry)
                newEntry.OnSelect += SelectableEntryRenderer_OnSelectAsync;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element is SelectableBorderlessEntry entry)
                entry.OnSelect -= SelectableEntryRenderer_OnSelectAsync;
            base.Dispose(disposing);
        }

        private async void SelectableEntryRenderer_OnSelectAsync(object sender, SelectionEventArgs e)
        {
            // Waits 100 ms before selecting; because the handler is async void, the event raiser
            // does not wait for it.
            await Task.Delay(100);
            SelectText(e.Start, e.Stop);
        }

        public void SelectText(int start, int stop)
        {
            // Start and stop are character indexes into the native text; Android throws when
            // either lies outside the text.
            Control.SetSelection(start, stop);
        }
    }
}
