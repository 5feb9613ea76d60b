/*
 * Declares DelegateCloseSplash, a delegate type that takes no arguments and returns nothing.
 */
using System.Windows.Forms;

#region Calrinix.Forms namespace
namespace Calrinix.Forms
{
    public delegate void DelegateCloseSplash();
}
#endregion
