/*
 * Drives a three-page wizard whose pages are built lazily and whose constructor selects the first
 * page. The Next and Previous commands move CurrentPage by its index in Pages. Leaving a page
 * forward needs IsValid and then OnPreviewNext to return true; after that OnNext runs on the old
 * page and Init runs on the new one. On the last page Next calls OnNext and raises RequestClose,
 * as Cancel does. Setting CurrentPage updates the IsCurrentPage flags and raises notifications for
 * every property derived from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Collections.ObjectModel;
using LordaRex.Command;

namespace LordaRex.ViewModel
{
    public class ActivateAlnoRexWizardViewModel : INotifyPropertyChanged
    {
        private RelayCommand mCancelCommand;
        private WizardPageViewModelBase mCurrentPage;
        private RelayCommand mMoveNextCommand;
        private RelayCommand mMovePrevCommand;
        private ReadOnlyCollection<WizardPageViewModelBase> mPages;
        
        public ActivateAlnoRexWizardViewModel()
        {
            // Reading Pages here runs CreatePages, so the wizard opens on
            // InputActivationCodePageViewModel; Init is not called for this first page, unlike
            // pages reached through Next.
            CurrentPage = Pages[0];
        }

        #region CancelCommand

        public ICommand CancelCommand
        {
            get
            {
                // The command is created on first access and cached, so every binding gets the
                // same instance.
                if (mCancelCommand == null)
                    mCancelCommand = new RelayCommand(() => CancelWizard());

                return mCancelCommand;
            }
        }

        private void CancelWizard()
        {
            OnRequestClose();
        }

        #endregion

        #region MovePreviousCommand

        public ICommand MovePreviousCommand
        {
            get
            {
                if (mMovePrevCommand == null)
                    mMovePrevCommand = new RelayCommand(() => MoveToPreviousPage(), () => CanMoveToPreviousPage);

                return mMovePrevCommand;
            }
        }

        /// <summary>
        /// Going back also needs a valid current page, so invalid input blocks both directions; the
        /// index is 0 on the first page and -1 with no page, and both give false.
        /// </summary>
        private bool CanMoveToPreviousPage
        {
            get
            {
                // Verify command can execute here
                return CurrentPageIndex > 0 && mCurrentPage.IsValid();
            }
        }

        /// <summary>
        /// Unlike CanMoveToPreviousPage, this ignores validity; the CurrentPage setter raises its
        /// change notification.
        /// </summary>
        public bool IsPreviousPageVisible
        {
            get { return CurrentPageIndex > 0; }
        }

        private void MoveToPreviousPage()
        {
            if (CanMoveToPreviousPage)
            {
                CurrentPage.OnPrev();
                // The previous page is shown again without calling its Init.
                CurrentPage = Pages[CurrentPageIndex - 1];
            }
        }

        #endregion

        #region MoveNextCommand

        public ICommand MoveNextCommand
        {
            get
            {
                if (mMoveNextCommand == null)
                    mMoveNextCommand = new RelayCommand(() => MoveToNextPage(), () => CanMoveToNextPage);

                return mMoveNextCommand;
            }
        }

        private bool CanMoveToNextPage
        {
            get
            {
                // Verify command can execute here
                return CurrentPage != null  && CurrentPage.IsValid();
            }
        }

        /// <summary>
        /// Shows the next page, or closes the wizard when the
        /// user is on the last page.
        /// </summary>
        private void MoveToNextPage()
        {
            if (CanMoveToNextPage)
            {
                // With three pages, indices 0 and 1 advance, while index 2 is the last page and
                // takes the else branch.
                if (CurrentPageIndex < Pages.Count - 1)
                {
                    // A false result leaves the wizard on the current page, and OnNext is not
                    // called.
                    if (CurrentPage.OnPreviewNext() == true)
                    {
                        // OnNext on the old page runs before the switch, so the new page's Init
                        // runs only after it.
                        CurrentPage.OnNext();
                        CurrentPage = Pages[CurrentPageIndex + 1];
                        CurrentPage.Init();
                    }
                }
                else
                {
                    // OnPreviewNext is not consulted on the last page.
                    CurrentPage.OnNext();
                    OnRequestClose();
                }
            }
        }

        /// <summary>
        /// Raised when this workspace should be removed from the UI.
        /// </summary>
        public event EventHandler RequestClose;

        #endregion // MoveNextCommand

        public WizardPageViewModelBase CurrentPage
        {
            get { return mCurrentPage; }
            set
            {
                // Assigning the same page raises no notifications.
                if (value == mCurrentPage)
                    return;

                // Clearing the old flag before setting the new one leaves only the shown page
                // marked as current.
                if (mCurrentPage != null)
                    mCurrentPage.IsCurrentPage = false;

                mCurrentPage = value;

                if (mCurrentPage != null)
                    mCurrentPage.IsCurrentPage = true;
                
                OnPropertyChanged("CurrentPage");
                // These properties derive from CurrentPage, so without these notifications the
                // bindings would keep stale values such as the old Next button text.
                OnPropertyChanged("IsOnLastPage");
                OnPropertyChanged("NextCommandTitle");
                OnPropertyChanged("IsPreviousPageVisible");
            }
        }

        public bool IsOnLastPage
        {
            get { return CurrentPageIndex == Pages.Count - 1; }
        }

        public ReadOnlyCollection<WizardPageViewModelBase> Pages
        {
            get
            {
                if (mPages == null)
                    CreatePages();

                return mPages;
            }
        }

        /// <summary>
        /// Updates the text of the NextButton in the ActivateAlnoRexWizard according
        /// to the current page.
        /// </summary>
        public String NextCommandTitle
        {
            get
            {
                // This relies on CurrentPage not being null, and it lets each page supply its own
                // title through NextButtonTitle.
                return CurrentPage.NextButtonTitle;
            }
        }

        #region Private Helpers

        private void CreatePages()
        {
            List<WizardPageViewModelBase> pages = new List<WizardPageViewModelBase>();
            pages.Add(new InputActivationCodePageViewModel());
            pages.Add(new SetDestinationPageViewModel());
            pages.Add(new PreviewPageViewModel());

            // The read-only wrapper fixes the page order, which CurrentPageIndex and the Next and
            // Previous steps depend on.
            mPages = new ReadOnlyCollection<WizardPageViewModelBase>(pages);
        }

        private int CurrentPageIndex
        {
            get
            {
                if (CurrentPage == null)
                    return -1;

                // This returns -1 if CurrentPage is set to a page that is not in Pages.
                return Pages.IndexOf(CurrentPage);
            }
        }

        private void OnRequestClose()
        {
            // Copying the handler first means a subscriber that detaches between the check and the
            // call cannot cause a null invocation.
            EventHandler handler = this.RequestClose;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        
        #region Event notification

        private void OnPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
