using System;
using System.Threading.Tasks;

namespace Draderex.Component.Control.Hybrid
{
    /// <summary>
    /// Lets code outside the page evaluate JavaScript in a HybridView; its renderer sets
    /// EvaluateJavaScript.
    /// </summary>
    public class ScriptService
    {
        public Func<string, Task<string>> EvaluateJavaScript { get; set; }
    }
}
