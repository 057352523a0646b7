using System;
using LordaRex.Utilities;

namespace LordaRex.ViewModel
{
    /// <summary>
    /// Last page of the wizard: the user chooses whether thumbnails are previewed.
    /// </summary>
    public class PreviewPageViewModel : WizardPageViewModelBase
    {
        private bool mShowThumbnailPreview = true;

        #region Properties

        public bool ShowThumbnailPreview
        {
            get { return mShowThumbnailPreview; }
            set
            {
                mShowThumbnailPreview = value;
                OnPropertyChanged("ShowThumbnailPreview");
            }
        }

        /// <summary>
        /// On the last page Next closes the wizard, so the button reads "Finish".
        /// </summary>
        public override String NextButtonTitle
        {
            get
            {
                return StringResource.GetString("Finish_String");
            }
        }

        #endregion

        public override bool IsValid()
        {
            return true;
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
