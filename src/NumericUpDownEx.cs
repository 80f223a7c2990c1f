using System.Windows.Forms;

namespace _18400
{
    /// <summary>
    /// The stage length boxes of FormParams. They use only what NumericUpDown already has.
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
    }
}
