/*
 * Stores waveform parameters in eight pages and exposes one page's fields through pass-through
 * properties. The page used depends on code: only while code is 253, 254 or 255 does current_page
 * return its stored index; for any other code it returns 0. Every accessor re-reads current_page
 * on each call, so changing code or the page index redirects later reads and writes. display opens
 * a Waveform_DSM_Current dialog on this object and turns any exception into a message box.
 */
using System;
using System.Windows.Forms;
using FW_Installer_API;
using TalreLio_V2p0;

namespace SYTATOR
{
    public class CurrentWaveform
    {
        /// <summary>
        /// Fixed at eight entries by the constructor; a stored page index of 8 or more makes the
        /// accessors throw once code selects it.
        /// </summary>
        public CurrentWaveformPage[] page;
        private UInt16 __current_page = 0;
        private int __code = 0;

        public CurrentWaveform()
        {
            page = new CurrentWaveformPage[8];
            for (int i = 0; i < 8; i++) { page[i] = new CurrentWaveformPage(); }
        }

        /// <summary>
        /// Example: current_page = 3 with code 100 reads back 0; after code = 254 it reads 3, and
        /// delay then refers to page[3].
        /// </summary>
        public UInt16 current_page
        {
            get
            {
                switch (code)
                {
                    case 253:
                    case 254:
                    case 255: return __current_page;
                    default: return 0;
                }
            }
            set { __current_page = value; }
        }

        public int code
        {
            get { return __code; }

            set 
            { 
                // __code is assigned first, so current_page below already reflects the new code.
                // With a stored page of 5, code = 254 writes page[5].code, while code = 10 writes
                // page[0].code and leaves page[5] at 254.
                __code = value;
                switch (value)
                {
                    case 253:
                    case 254:
                    case 255: page[current_page].code = value; break;
                    default: page[current_page].code = value; break;
                }
            }
        }

        public ulong delay { get { return page[current_page].delay; } set { page[current_page].delay = value; } }
        public ulong chirp1 { get { return page[current_page].chirp1; } set { page[current_page].chirp1 = value; } }
        public ulong chirp2 { get { return page[current_page].chirp2; } set { page[current_page].chirp2 = value; } }
        public ulong chirp3 { get { return page[current_page].chirp3; } set { page[current_page].chirp3 = value; } }
        public ulong data_length { get { return page[current_page].data_length; } set { page[current_page].data_length = value; } }
        public ulong marker_start { get { return page[current_page].marker_start; } set { page[current_page].marker_start = value; } }
        public ulong marker_width { get { return page[current_page].marker_width; } set { page[current_page].marker_width = value; } }
        public ulong reset_t1 { get { return page[current_page].reset_t1; } set { page[current_page].reset_t1 = value; } }
        public ulong reset_t2 { get { return page[current_page].reset_t2; } set { page[current_page].reset_t2 = value; } }
        public ulong reset_t3 { get { return page[current_page].reset_t3; } set { page[current_page].reset_t3 = value; } }

        /// <summary>
        /// Any exception from creating the dialog, from assign or from ShowDialog is reported as
        /// the "no waveform downloaded" message and is not rethrown.
        /// </summary>
        public void display()
        {
            try
            {
                using (Waveform_DSM_Current window = new Waveform_DSM_Current())
                {
                    window.assign(this);
                    if (window.ShowDialog() == DialogResult.OK) { }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Waveform Tracking Error: There is NO waveform downloaded!!");
            }
        }
    }
    /// <summary>
    /// Plain per-page data holder; every field starts at zero until written through
    /// CurrentWaveform's accessors.
    /// </summary>
    public class CurrentWaveformPage
    {
        public int code = 0;
        public ulong delay = 0;
        public ulong chirp1 = 0;
        public ulong chirp2 = 0;
        public ulong chirp3 = 0;
        public ulong data_length = 0;
        public ulong marker_start = 0;
        public ulong marker_width = 0;
        public ulong reset_t1 = 0;
        public ulong reset_t2 = 0;
        public ulong reset_t3 = 0;

        public CurrentWaveformPage() { }
    }
}
