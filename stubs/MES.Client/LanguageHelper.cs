// Stand-in for LanguageHelper of the MES client framework: puts each text of a control's tree in the
// chosen language.
namespace MES.Language
{
    using System.Windows;
    using System.Windows.Controls;

    public abstract class LanguageHelper
    {
        public abstract string SetLanguageText(string text);

        public void SetLanguageControlWPF(DependencyObject control)
        {
            ContentControl contentControl = control as ContentControl;
            if (contentControl != null && contentControl.Content is string)
            {
                contentControl.Content = this.SetLanguageText((string)contentControl.Content);
            }
            foreach (object child in LogicalTreeHelper.GetChildren(control))
            {
                if (child is DependencyObject)
                {
                    this.SetLanguageControlWPF((DependencyObject)child);
                }
            }
        }
    }
}
