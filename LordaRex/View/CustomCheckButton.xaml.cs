/*
 * A user control with one bindable boolean, IsButtonChecked, which defaults to true; the CLR
 * property only forwards to GetValue and SetValue, so bindings, styles and code all read the same
 * stored value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace LordaRex.View
{
    /// <summary>
    /// Interaction logic for CustomCheckButton.xaml
    /// </summary>
    public partial class CustomCheckButton : UserControl
    {
        /// <summary>
        /// Registered under the name "IsButtonChecked", which XAML bindings use; the
        /// PropertyMetadata sets the default of true.
        /// </summary>
        public static readonly DependencyProperty IsButtonCheckedProperty = DependencyProperty.Register(
            "IsButtonChecked", typeof(bool), typeof(CustomCheckButton), new PropertyMetadata(true));

        public bool IsButtonChecked
        {
            get { return (bool)this.GetValue(IsButtonCheckedProperty); }
            set { this.SetValue(IsButtonCheckedProperty, value); }
        }


        public CustomCheckButton()
        {
            InitializeComponent();
        }
    }
}
