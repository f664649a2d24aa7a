using Xamarin.Forms;

namespace Lanlenex.Forms.Effect
{
    /// <summary>
    /// Starts each sentence of an entry with a capital letter.
    /// </summary>
    public class CapitalizeEffect : RoutingEffect
    {
        public CapitalizeEffect() : base("Lanlenex.CapitalizeEffect")
        {
        }
    }
}
