using System;

namespace LordaRex.ViewModel
{
    /// <summary>
    /// First page of the wizard: the user enters the activation code.
    /// </summary>
    public class InputActivationCodePageViewModel : WizardPageViewModelBase
    {
        private String mActivationCode = String.Empty;

        #region Properties

        public String ActivationCode
        {
            get { return mActivationCode; }
            set
            {
                mActivationCode = value;
                OnPropertyChanged("ActivationCode");
            }
        }

        #endregion

        /// <summary>
        /// Valid once a code has been entered
        /// </summary>
        public override bool IsValid()
        {
            return !String.IsNullOrEmpty(mActivationCode);
        }

        public override void OnNext()
        {
        }

        public override void Init()
        {
        }

        public override bool OnPreviewNext()
        {
            return true;
        }

        public override void OnPrev()
        {
        }
    }
}
