/*
 * A Label carrying a public integer id, zero after construction.
 */
using System.Windows.Forms;

namespace SYTATOR
{
    public class my_label : Label
    {
        public int id;
        public my_label() : base() { id = 0; }
    }
}
