/*
 * Creates the wizard window and binds it to a new view model, letting that model close the window.
 */
using System.Windows;
using LordaRex.ViewModel;

namespace LordaRex.View
{
    /// <summary>
    /// Interaction logic for ActivateAlnoRexWizard.xaml
    /// </summary>
    public partial class ActivateAlnoRexWizard : Window
    {
        public ActivateAlnoRexWizard()
        {
            InitializeComponent();

            ActivateAlnoRexWizardViewModel viewModel = new ActivateAlnoRexWizardViewModel();
            // Both Cancel and Next on the last page end up here.
            viewModel.RequestClose += (sender, e) => Close();
            DataContext = viewModel;
        }
    }
}
