/*
 * A ListView whose protected DoubleBuffered setting can be reached from outside through the public
 * doubleBuffered property, which only forwards to it.
 */
using System.Windows.Forms;

namespace CommonComponent
{
    public class SSListView : ListView
    {
        protected override bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }

        public bool doubleBuffered
        {
            get { return DoubleBuffered; }
            set { DoubleBuffered = value; }
        }
    }
}
