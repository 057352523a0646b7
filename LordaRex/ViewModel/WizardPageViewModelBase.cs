using System;
using System.Text;
using System.ComponentModel;
using LordaRex.Utilities;

namespace LordaRex.ViewModel
{
    /// <summary>
    /// The wizard drives each page through IsValid, OnPreviewNext, OnNext, OnPrev and Init. IsValid
    /// gates both Next and Previous.
    /// </summary>
    public abstract class WizardPageViewModelBase : INotifyPropertyChanged
    {
        private bool mIsCurrentPage;

        #region ctor

        public WizardPageViewModelBase()
        {

        }

        #endregion

        /// <summary>
        /// Check if the input information inside the page is valid
        /// </summary>
        public abstract bool IsValid();

        /// <summary>
        /// Go to next page with clicking on "Next" button
        /// </summary>
        public abstract void OnNext();

        /// <summary>
        /// Initialization before showing the page to user
        /// </summary>
        public abstract void Init();

        /// <summary>
        /// Return false to keep the user on this page. This is not called when Next is pressed on
        /// the last page.
        /// </summary>
        public abstract bool OnPreviewNext();

        /// <summary>
        /// Go to the previous page with clicking on "Previous" button
        /// </summary>
        public abstract void OnPrev();

        #region Properties

        /// <summary>
        /// Set by the wizard when this page becomes or stops being the current one. The setter
        /// raises the change even when the value is the same.
        /// </summary>
        public bool IsCurrentPage
        {
            get { return mIsCurrentPage; }
            set 
            {
                mIsCurrentPage = value;
                OnPropertyChanged("IsCurrentPage");
            }
        }

        /// <summary>
        /// Title of the Next button, default value is "Next"
        /// </summary>
        public virtual String NextButtonTitle
        {
            get
            {
                return StringResource.GetString("Next_String");
            }
        }

        public String ErrorPrompt
        {
            get { return mErrorPrompt; }
            // A null or empty prompt marks the input valid. Any text marks it invalid.
            set 
            {
                mErrorPrompt = value;
                IsInputValid = String.IsNullOrEmpty(mErrorPrompt);
                OnPropertyChanged("ErrorPrompt");
            }
        }

        public bool IsInputValid
        {
            get { return mIsInputValid; }
            set
            {
                mIsInputValid = value;
                OnPropertyChanged("IsInputValid");
            }
        }

        /// <summary>
        /// These initial values agree with each other: an empty prompt and valid input.
        /// </summary>
        protected String mErrorPrompt = String.Empty;
        protected bool mIsInputValid = true;

        #endregion
        
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Event notification

        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
