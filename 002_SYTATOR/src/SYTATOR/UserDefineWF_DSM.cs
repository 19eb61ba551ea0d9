using AWG_WIN;

namespace SYTATOR
{
    /// <summary>
    /// The DSM twin of UserDefineWF_AWG: selects a user-defined waveform file (.udd) and shows its
    /// point count; listeners learn of file changes through FileChanged.
    /// </summary>
    public class UserDefineWF_DSM : UserDefineWF_AWG
    {
        public UserDefineWF_DSM()
        {
            Name = "UserDefineWF_DSM";
            plain_filter = "DSM User Defined Files (*.udd)|*.udd|All Files (*.*)|*.*";
        }

        /// <summary>
        /// Must be attached before the file name is set, a file is opened or Reload is pressed.
        /// </summary>
        public new Void_Void_Delegate FileChanged
        {
            set { base.FileChanged = new Mydelegate(value); }
        }
    }
}
