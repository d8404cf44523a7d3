/*
 * Turns double buffering on or off for a DataGridView by setting its protected DoubleBuffered
 * property through reflection.
 */
using System.Reflection;
using System.Windows.Forms;
namespace Ralnetro.util
{
    public static class DoubleBufferDataGridView
    {
        public static void DoubleBufferedDataGirdView(this DataGridView dgv, bool flag)
        {
            dgv.GetType().GetProperty("DoubleBuffered",
                       BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, flag, null);
        }
    }
}
