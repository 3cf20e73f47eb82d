/*
 * Adds a stored Checked flag, initially true, to the image button.
 */
namespace AlveNix.Mellalio.Tray.Controls
{
    class AEMImageCheckboxButton : AEMImageButton
    {
        private bool isChecked = true;

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }
    }
}
