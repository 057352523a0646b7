using System;
using System.IO;
using LordaRex.Utilities;

namespace LordaRex.ViewModel
{
    /// <summary>
    /// Second page of the wizard: the user chooses the folder for received pictures.
    /// </summary>
    public class SetDestinationPageViewModel : WizardPageViewModelBase
    {
        private String mDestination = String.Empty;

        #region Properties

        public String Destination
        {
            get { return mDestination; }
            set
            {
                mDestination = value;
                OnPropertyChanged("Destination");
            }
        }

        #endregion

        /// <summary>
        /// Valid once a folder has been entered
        /// </summary>
        public override bool IsValid()
        {
            return !String.IsNullOrEmpty(mDestination);
        }

        public override void OnNext()
        {
        }

        public override void Init()
        {
        }

        /// <summary>
        /// Keeps the user on this page with an error prompt while the folder does not exist.
        /// </summary>
        public override bool OnPreviewNext()
        {
            if (!Directory.Exists(mDestination))
            {
                ErrorPrompt = StringResource.GetString("DestinationNotFound_String");
                return false;
            }

            ErrorPrompt = String.Empty;
            return true;
        }

        public override void OnPrev()
        {
        }
    }
}
