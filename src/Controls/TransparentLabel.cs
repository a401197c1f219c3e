/*
 * Label that sets the Opaque style so it paints no background, turns off double buffering, and ORs
 * 0x20 into the extended window style used when its native handle is created.
 */
using System.Windows.Forms;
using System.Drawing.Text;

namespace gui.Controls
{
    public class TransparentLabel : Label
    {
        public TransparentLabel() : base()
        {
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
        }
        
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCP = base.CreateParams;
                myCP.ExStyle = myCP.ExStyle | 0x20;
                return myCP;
            }
        }
    }
}
