/*
 * Declares ValueCtrl, an internal class in EvvaTo with no members.
 */
using System.Windows.Forms;

namespace EvvaTo
{
    class ValueCtrl
    {
    }
}
