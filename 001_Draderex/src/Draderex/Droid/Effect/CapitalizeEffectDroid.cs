/*
 * Android side of CapitalizeEffect: on attach it sets the entry's input type to plain text that
 * capitalizes the first letter of each sentence.
 */
#region Using Directives

using Android.Text;
using Android.Widget;
using Lanlenex.Forms.Effect;
using Xamarin.Forms.Platform.Android;

#endregion

[assembly: Xamarin.Forms.ResolutionGroupName("Lanlenex")]
[assembly: Xamarin.Forms.ExportEffect(typeof(Draderex.Droid.Effect.CapitalizeEffectDroid), nameof(CapitalizeEffect))]

namespace Draderex.Droid.Effect
{
    public class CapitalizeEffectDroid : PlatformEffect
    {
        protected override void OnAttached()
        {
            (Control as EditText).InputType = InputTypes.ClassText | InputTypes.TextFlagCapSentences;
        }

        /// <summary>
        /// Leaves the input type as set; detaching does not restore the earlier one.
        /// </summary>
        protected override void OnDetached()
        {
        }
    }
}
