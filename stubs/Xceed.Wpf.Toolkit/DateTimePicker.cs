// Stand-in for the DateTimePicker of the Extended WPF Toolkit, whose package is not served here: a text
// box that holds a date and time, with Value read from and written to its Text.
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    using System;
    using System.Windows.Controls;

    public class DateTimePicker : TextBox
    {
        public DateTime? Value
        {
            get
            {
                DateTime value;
                return DateTime.TryParse(this.Text, out value) ? value : (DateTime?)null;
            }
            set
            {
                this.Text = value.HasValue ? value.Value.ToString() : string.Empty;
            }
        }
    }
}
