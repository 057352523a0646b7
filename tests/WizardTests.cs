/*
 * Drives the wizard view model through its commands, as the window's buttons would, and counts
 * RequestClose events to see when it asks to close. The first test walks all three pages forward
 * and back, including a refused step; the second checks Cancel.
 */
using System;
using System.IO;
using LordaRex.ViewModel;
using Xunit;

namespace Tests
{
    public class WizardTests
    {
        [Fact]
        public void WalksThroughThePagesAndClosesOnTheLastStep()
        {
            ActivateAlnoRexWizardViewModel wizard = new ActivateAlnoRexWizardViewModel();
            int closed = 0;
            wizard.RequestClose += (sender, e) => closed++;

            InputActivationCodePageViewModel codePage = Assert.IsType<InputActivationCodePageViewModel>(wizard.CurrentPage);
            // Next is disabled until the first page has a code, and there is no earlier page to
            // return to.
            Assert.False(wizard.MoveNextCommand.CanExecute(null));
            Assert.False(wizard.IsPreviousPageVisible);

            codePage.ActivationCode = "ABCD-1234";
            wizard.MoveNextCommand.Execute(null);
            SetDestinationPageViewModel destinationPage = Assert.IsType<SetDestinationPageViewModel>(wizard.CurrentPage);
            Assert.True(wizard.IsPreviousPageVisible);

            // A fresh GUID under the temp folder names a directory that does not exist, so the
            // page refuses to advance.
            destinationPage.Destination = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            wizard.MoveNextCommand.Execute(null);
            Assert.Same(destinationPage, wizard.CurrentPage);
            Assert.Equal("The destination folder does not exist.", destinationPage.ErrorPrompt);
            Assert.False(destinationPage.IsInputValid);

            // The temp folder itself exists, so Next now passes and the error prompt is cleared.
            destinationPage.Destination = Path.GetTempPath();
            wizard.MoveNextCommand.Execute(null);
            Assert.IsType<PreviewPageViewModel>(wizard.CurrentPage);
            Assert.True(destinationPage.IsInputValid);
            Assert.True(wizard.IsOnLastPage);
            // The last page supplies its own Next title; stepping back restores the default one.
            Assert.Equal("Finish", wizard.NextCommandTitle);

            wizard.MovePreviousCommand.Execute(null);
            Assert.Same(destinationPage, wizard.CurrentPage);
            Assert.Equal("Next", wizard.NextCommandTitle);

            // The first Next returns to the last page; the second, on that page, requests close
            // exactly once.
            wizard.MoveNextCommand.Execute(null);
            Assert.Equal(0, closed);
            wizard.MoveNextCommand.Execute(null);
            Assert.Equal(1, closed);
        }

        [Fact]
        public void CancelRequestsCloseAndKeepsThePage()
        {
            ActivateAlnoRexWizardViewModel wizard = new ActivateAlnoRexWizardViewModel();
            WizardPageViewModelBase page = wizard.CurrentPage;
            int closed = 0;
            wizard.RequestClose += (sender, e) => closed++;

            // Cancel asks to close without moving to another page.
            wizard.CancelCommand.Execute(null);

            Assert.Equal(1, closed);
            Assert.Same(page, wizard.CurrentPage);
        }
    }
}
