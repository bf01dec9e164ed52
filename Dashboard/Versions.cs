/*
 * Declares an internal Versions class that has no fields or methods.
 */
using System.Windows.Forms;

namespace Dashboard
{
    internal class Versions
    {
    }
}
