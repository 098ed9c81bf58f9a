// Stand-in for the eisiWare NumericUpDown control, which no package registry serves: a TextBox
// that shows its Value as text and reads a typed number back (text that is no number reads as 0).
using System.Globalization;
using System.Windows.Controls;

namespace eisiWare
{
    public class NumericUpDown : TextBox
    {
        public decimal Value
        {
            get
            {
                decimal value;
                decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value);
                return value;
            }
            set
            {
                Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }
    }
}
