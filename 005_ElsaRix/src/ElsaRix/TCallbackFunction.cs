/*
 * Callback signature taking a TfrmProgressBar and an object, returning DialogResult.
 */
using System.Windows.Forms;

namespace ElsaRix
{
    public delegate DialogResult TCallbackFunction(TfrmProgressBar form, object parameter);
}
