using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace JalvoTo
{
    /// <summary>
    /// Turns visual styles on for the scope of a using block and restores them at its end.
    /// </summary>
    public class EnableThemingInScope : IDisposable
    {
        private bool bEnabled;
        private VisualStyleState previousState;

        public EnableThemingInScope(bool enable)
        {
            bEnabled = enable;
            if (bEnabled)
            {
                previousState = Application.VisualStyleState;
                Application.VisualStyleState = VisualStyleState.ClientAndNonClientAreasEnabled;
            }
        }
        public void Dispose()
        {
            if (bEnabled)
            {
                Application.VisualStyleState = previousState;
                bEnabled = false;
            }
        }
    }
}
