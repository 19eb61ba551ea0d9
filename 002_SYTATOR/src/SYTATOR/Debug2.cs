/*
 * Builds a debug panel of checkbox grids whose states become hex mask commands sent through
 * awg.My_Intepreter. ini creates the DAC bit boxes and then calls ini_ram_mask, which lays out one
 * row of ram_bit_number boxes per RAM. Each box is a mask_bit that keeps its bit index and shares
 * a change handler with its group. A box change, the Reset button, a double-click on a row or
 * column label, or an All button rebuilds the masks from the Checked states and resends them, so
 * awg must be set before the first change. The Enabled checkboxes choose between sending the built
 * masks and sending the fixed FFFFFF or !mask_ram_rst command.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace SYTATOR
{
    public partial class Debug2 : UserControl
    {
        #region Variables

        /// <summary>
        /// Receives every mask command; it is assigned from outside and must be non-null before any
        /// box or button fires a handler.
        /// </summary>
        public SYTATOR.AWG.AWG_API awg;
        /// <summary>
        /// DAC boxes in bit order, filled by ini, so index n holds bit n.
        /// </summary>
        private my_mask dac_mask;

        /// <summary>
        /// Column count of the RAM grid and so the number of RAM mask bits, 0 to 17.
        /// </summary>
        private int ram_bit_number = 18;
        /// <summary>
        /// One my_mask per RAM row, in row order, with each row's id equal to its index.
        /// </summary>
        private my_mask_array ram_mask; 

        #endregion Variables

        #region Functions

        public Debug2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run once before the panel is used, because the handlers walk dac_mask and ram_mask,
        /// which stay null until here.
        /// </summary>
        public void ini(int dac_bit, int ram_bit, int ram_number)
        {
            dac_mask = new my_mask();
            // Lays out at most 12 DAC bit boxes, 6 per row 60 px apart, with rows 20 px apart. Bit
            // number j*6+k is used both as the list index and as the mask bit, so dac_mask[n].bit ==
            // n. For example, j=1, k=2 gives bit 8 at (135, 35). dac_bit values above 12 add no
            // more boxes.
            for (int y = 15, j = 0; j < 2; j++)
            {
                for (int x = 15, k = 0; k < 6 && j * 6 + k < dac_bit; k++,x+=60)
                {
                    dac_mask.Add(new mask_bit());
                    // The mask_bit constructor checks the box before this call attaches the
                    // handler, so creating the boxes sends no command.
                    dac_mask[j * 6 + k].ini(x, y, (ushort)(j * 6 + k), (j * 6 + k).ToString(),new System.EventHandler(DACMaskChanged));
                    _DACMask.Controls.Add(dac_mask[j * 6 + k]);
                }

                y += 20;
            }

            ini_ram_mask(ram_number);
        }

        #region DACEvent Handling

        /// <summary>
        /// When enabled, ORs 1 &lt;&lt; bit for each checked box: with boxes 0 and 3 checked the
        /// mask is 9 and the command is "!mask 9". When disabled it sends FFFFFF whatever the boxes
        /// show.
        /// </summary>
        private void DACMaskChanged(object sender, EventArgs e)
        {
            uint mask = 0;

            if (_DacMaskEnabled.Checked == false) awg.My_Intepreter("!mask " +0xffffff.ToString("X"));
            else
            {
                foreach (mask_bit box in dac_mask) if (box.Checked) mask |= (uint)(1 << box.bit);
                awg.My_Intepreter("!mask " + mask.ToString("X"));
            }
        }

        private void _DACMaskReset_Click(object sender, EventArgs e)
        {
            // Each box that goes from unchecked to checked fires DACMaskChanged on its own; the
            // explicit call afterwards makes sure one command goes out even when every box was
            // already checked.
            foreach (mask_bit box in dac_mask) box.Checked = true;
            DACMaskChanged(null, null);
        }
        #endregion DACEvent Handling

        #region RAMMaskEvent Handling
        /// <summary>
        /// Header labels sit at x = 35 + 18*i and each grid column uses the same x, so label i
        /// lines up over bit i; row labels and grid rows both start at y = 25 and step down 16 px.
        /// </summary>
        public void ini_ram_mask(int ram_number)
        {
            int i,j;
            const int x_offset = 18;
            const int y_offset = 16;

            int x = 35;
            int y = 12;
            for (i = 0; i < ram_bit_number;i++ )
            {
                my_label tmp_label = new my_label();
                tmp_label.Size = new System.Drawing.Size(x_offset, y_offset);
                tmp_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // Headers show only the last digit, so column 13 reads "3".
                tmp_label.Text = (i%10).ToString();
                tmp_label.Location = new System.Drawing.Point(x, y);
                x += x_offset;
                _RAMMask.Controls.Add(tmp_label);
                tmp_label.id = i;
                tmp_label.DoubleClick += new EventHandler(ColumnDoubleClick);
            }

            x = 10;
            y = 25;
            for (i = 0; i < ram_number; i++)
            {
                my_label tmp_label = new my_label();
                tmp_label.Size = new System.Drawing.Size(25, 15);
                tmp_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                tmp_label.Text = i.ToString();
                tmp_label.Location = new System.Drawing.Point(x, y);
                y += y_offset;
                _RAMMask.Controls.Add(tmp_label);
                tmp_label.id = i;
                tmp_label.DoubleClick += new EventHandler(RowDoubleClick);
            }

            y += 20;

            ram_mask = new my_mask_array();
            y = 25;
            for (j = 0; j < ram_number; j++)
            {
                my_mask my_msk = new my_mask();
                my_msk.id = j;
                ram_mask.Add(my_msk);
                x = 35;
                for (i = 0; i < ram_bit_number; i++)
                {
                    my_msk.Add(new mask_bit());
                    // Six-argument overload: the box text is empty, its Name is the bit number,
                    // and its bit index is i.
                    my_msk[i].ini(x, y, (ushort)i, "", i.ToString(), new System.EventHandler(RAMMaskChanged));
                    x += x_offset;
                    _RAMMask.Controls.Add(my_msk[i]);
                }

                y += y_offset;
            }



        }

        /// <summary>
        /// When enabled, sends one command per row; row 2 with bits 0 and 17 checked gives 0x20001
        /// and "!mask_ram 2 20001". A single toggle therefore sends ram_number commands.
        /// </summary>
        private void RAMMaskChanged(object sender, EventArgs e)
        {
            uint mask=0;

            if (_RAMMaskEnabled.Checked == false) awg.My_Intepreter("!mask_ram_rst ");
            else
            {
                foreach (my_mask my_msk in ram_mask)
                {
                    mask = 0;
                    foreach (mask_bit box in my_msk) if (box.Checked) mask |= (uint)(1 << box.bit);
                    awg.My_Intepreter("!mask_ram " + my_msk.id.ToString() + " " + mask.ToString("X"));
                }
            }
        }

        /// <summary>
        /// Sets the whole column to the opposite of row 0's state, so it needs at least one row.
        /// Each box that changes also fires RAMMaskChanged through its handler.
        /// </summary>
        private void ColumnDoubleClick(object sender, EventArgs e)
        {
            my_label label = (my_label)sender;
            int i = label.id;
            bool first_checked = ram_mask[0][i].Checked;
            foreach (my_mask my_msk in ram_mask) my_msk[i].Checked = !first_checked;
            RAMMaskChanged(null, null);
        }

        /// <summary>
        /// Same rule along one row, keyed on that row's column 0.
        /// </summary>
        private void RowDoubleClick(object sender, EventArgs e)
        {
            my_label label = (my_label)sender;
            int i = label.id;
            bool first_checked = ram_mask[i][0].Checked;
            for (int j = 0; j < ram_bit_number; j++) ram_mask[i][j].Checked = !first_checked;
            RAMMaskChanged(null, null); 
        }

        /// <summary>
        /// Sets every RAM box, then sends once more so the commands go out even if no box changed.
        /// </summary>
        private void RAMMask_set_all(bool check)
        {
            foreach (my_mask my_msk in ram_mask) 
            {
                foreach (mask_bit box in my_msk) box.Checked = check;
            }
            RAMMaskChanged(null, null); 
        }

        private void _RAMMaskAll1_Click(object sender, EventArgs e)
        {
            RAMMask_set_all(true);
        }

        private void _RAMMaskAll0_Click(object sender, EventArgs e)
        {
            RAMMask_set_all(false);
        }

        #endregion RAMMaskEvent Handling
        #endregion Functions
        
    }

    #region ram mask array
    /// <summary>
    /// Typed list of RAM rows; the indexer casts, so entries must be my_mask.
    /// </summary>
    public class my_mask_array:CollectionBase
    {
        public my_mask this[int index]
        {
            get { return (my_mask)List[index]; }
            set { List[index] = value; }
        }
        public int Add(my_mask x)
        {
            return (List.Add(x));
        }
    }

    /// <summary>
    /// One row of mask_bit boxes; id is the RAM number placed in the command.
    /// </summary>
    public class my_mask : CollectionBase
    {
        public int id;
        public mask_bit this[int index]
        {
            get { return (mask_bit)List[index]; }
            set { List[index] = value; }
        }
        public int Add(mask_bit x)
        {
            return (List.Add(x));
        }
    }

    /// <summary>
    /// Checkbox that carries the mask bit it controls; it starts checked, so a new mask has every
    /// bit set.
    /// </summary>
    public class mask_bit : System.Windows.Forms.CheckBox
    {
        public ushort bit;

        public mask_bit()
        {
            this.Size = new System.Drawing.Size(45, 17);
            this.Text = "Unknown";
            Checked = true;
        }

        /// <summary>
        /// Labels the box with its bit number.
        /// </summary>
        public void ini(int x, int y, ushort number, string _name, EventHandler handler)
        {
            this.AutoSize = true;
            this.Name = _name;
            this.Location = new System.Drawing.Point(x, y);
            CheckedChanged += handler;
            this.Text = number.ToString();
            bit = number;
        }
        public void ini(int x, int y, ushort number,string _text, string _name, EventHandler handler)
        {
            this.AutoSize = true;
            this.Name = _name;
            this.Location = new System.Drawing.Point(x, y);
            CheckedChanged += handler;
            this.Text = _text;
            bit = number;
        }

    }
    #endregion ram mask array
}
