/*
 * Shows a read-only grid of waveform parameters, one column per page and one row per parameter, in
 * a small tool window with an OK button. The constructor builds every label once: row titles down
 * the left, page headings across the top and an 8-by-11 block of cells that start as "X". assign
 * then fills that block from a CurrentWaveform and widens or narrows the window to match. Its code
 * decides whether pages 0 to 6 are shown or page 0 alone. It moves waveform.current_page while it
 * reads and puts the caller's page back before returning.
 */
namespace SYTATOR
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Waveform_DSM_Current : Form
    {
        #region members
        /// <summary>
        /// Number of page columns; it sizes field and title_h, and assign writes columns 0 to 7 at
        /// most.
        /// </summary>
        const UInt16 PAGE_NUMBER = 8;
        Button button1;

        /// <summary>
        /// Pixel origins for the layout: x and y place the row titles and the header row, and xx is
        /// the base the page columns are offset from.
        /// </summary>
        enum origin : ushort
        {
            x = 30,
            y = 20,
            xx = 70,
            yy = 0
        };

        /// <summary>
        /// Column pitch and row pitch in pixels: page column i sits at xx + 60·(i+1) and parameter
        /// row j at y + 20·(j+1).
        /// </summary>
        const UInt16 offset_h = 60;
        const UInt16 offset_v = 20;
        
        /// <summary>
        /// Indexed [page][row], with the row taken from wfp; each page has 16 slots but only the
        /// first 11 (wfp.LIMIT) get labels, and the rest stay null.
        /// </summary>
        Label[][] field = new Label[PAGE_NUMBER][];
        Label[] title_v = new Label[16];
        Label[] title_h = new Label[PAGE_NUMBER];

        IContainer components = null;

        /// <summary>
        /// Row order of the grid: each name's value is its row index in title_v and field, and
        /// LIMIT is the row count, 11.
        /// </summary>
        enum wfp
        {
            code,
            delay,
            data_length,
            chirp1,
            chirp2,
            chirp3,
            marker_start,
            marker_width,
            reset_t1,
            reset_t2,
            reset_t3,
            LIMIT
        };
        #endregion

        #region class method 
        
        /// <summary>
        /// All labels are made here so that assign only changes their text; InitializeComponent
        /// runs first, so the OK button is already in Controls.
        /// </summary>
        public Waveform_DSM_Current()
        {
            InitializeComponent();

            //	正数 2, 產生title_v
            for (int i = 0; i < (int)wfp.LIMIT; i++)
            {
                title_v[i] = new Label();
                title_v[i].Text = "";
                title_v[i].AutoSize = false;
                title_v[i].Font = new Font("Microsoft Sans Serif", 7, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                title_v[i].Name = "WFP_" + i;
                title_v[i].RightToLeft = RightToLeft.Yes;
                title_v[i].Size = new Size(100, 15);
                title_v[i].TextAlign = ContentAlignment.MiddleLeft;
                this.Controls.Add(title_v[i]);
                // Row i lands at x 30, y 20 + 20·(i+1): Waveform Code at y 40 and Reset T3 at y
                // 240, which leaves y 20 free for the page headings.
                title_v[i].Location = new Point((ushort)origin.x, (ushort)origin.y + (offset_v * (i + 1)));
            }
            title_v[(int)wfp.code].Text = "Waveform Code";
            title_v[(int)wfp.delay].Text = "Delay";
            title_v[(int)wfp.data_length].Text = "Data Length";
            title_v[(int)wfp.chirp1].Text = "Chirp1";
            title_v[(int)wfp.chirp2].Text = "Chirp2";
            title_v[(int)wfp.chirp3].Text = "Chirp3";
            title_v[(int)wfp.marker_start].Text = "Marker Start";
            title_v[(int)wfp.marker_width].Text = "Marker Width";
            title_v[(int)wfp.reset_t1].Text = "Reset T1";
            title_v[(int)wfp.reset_t2].Text = "Reset T2";
            title_v[(int)wfp.reset_t3].Text = "Reset T3";

            //	正數3, 產生title_h
            for (int i = 0; i < PAGE_NUMBER; i++)
            {
                title_h[i] = new Label();
                title_h[i].Text = "Page" + i;
                title_h[i].AutoSize = false;
                // Page 0 starts at x 130 and page 7 at x 550; with a width of 75 the last column
                // ends at 625, inside the 720-wide layout assign uses for several pages.
                title_h[i].Location = new Point((ushort)origin.xx + (offset_h * (i + 1)),(ushort)origin.y);
                title_h[i].RightToLeft = RightToLeft.Yes;
                title_h[i].Size = new Size(75, 15);
                title_h[i].TextAlign = ContentAlignment.MiddleLeft;
                this.Controls.Add(title_h[i]);
            }
            
            //	正數4, 產生所有data field
            for (int i = 0; i < PAGE_NUMBER; i++)
            {
                field[i] = new Label[16];

                for (int j = 0; j < (ushort)wfp.LIMIT ; j++)
                {
                    field[i][j] = new Label();
                    field[i][j].AutoSize = false;
                    field[i][j].Text = "X";
                    field[i][j].RightToLeft = RightToLeft.Yes;
                    field[i][j].TextAlign = ContentAlignment.MiddleLeft;
                    field[i][j].Size = new Size(75, 15);
                    // A cell shares its x with title_h[i] and its y with title_v[j], so the grid
                    // lines up with both sets of headings.
                    field[i][j].Location = new Point((ushort)origin.xx + (offset_h * (i + 1)), (ushort)origin.y + (offset_v * (j + 1)));
                    this.Controls.Add(field[i][j]);
                }
            }
        }

        /// <summary>
        /// Writes one CurrentWaveform into the cells. The code is shown in decimal and every other
        /// value in hex with an H suffix, so a delay of 0x1A shows as "1AH".
        /// </summary>
        public void assign(CurrentWaveform waveform)
        {
            int i;
            // Saved so that the page cursor the reads below move can be restored at the end.
            int org_page = waveform.current_page;
            // Codes 0xFD to 0xFF take the multi-page layout; any other code is shown as a single
            // page.
            switch (waveform.code)
            {
                case 0xFD:
                case 0xFE:
                case 0xFF:
                    {
                        // 正數1, 寬度調整	
                        this.ClientSize = new Size(720, 315);

                        // Fills pages 0 to 6, doing every read in the body with current_page set
                        // to i; the code cell takes page[i].code rather than waveform.code.
                        for (i = 0; i < 7; i++)
                        {
                            waveform.current_page = (ushort)i;

                            field[i][(int)wfp.code].Text = waveform.page[i].code.ToString();
                            field[i][(int)wfp.delay].Text = waveform.delay.ToString("X") + "H";
                            field[i][(int)wfp.data_length].Text = waveform.data_length.ToString("X") + "H";
                            field[i][(int)wfp.chirp1].Text = waveform.chirp1.ToString("X") + "H";
                            field[i][(int)wfp.chirp2].Text = waveform.chirp2.ToString("X") + "H";
                            field[i][(int)wfp.chirp3].Text = waveform.chirp3.ToString("X") + "H";
                            field[i][(int)wfp.marker_start].Text = waveform.marker_start.ToString("X") + "H";
                            field[i][(int)wfp.marker_width].Text = waveform.marker_width.ToString("X") + "H";
                            field[i][(int)wfp.reset_t1].Text = waveform.reset_t1.ToString("X") + "H";
                            field[i][(int)wfp.reset_t2].Text = waveform.reset_t2.ToString("X") + "H";
                            field[i][(int)wfp.reset_t3].Text = waveform.reset_t3.ToString("X") + "H";



                        }
                        // After the loop i is 7, so these lines reset the eighth column to "X"
                        // each time this branch runs.
                        field[i][(int)wfp.code].Text = "X";
                        field[i][(int)wfp.delay].Text = "X";
                        field[i][(int)wfp.data_length].Text = "X";
                        field[i][(int)wfp.chirp1].Text = "X";
                        field[i][(int)wfp.chirp2].Text = "X";
                        field[i][(int)wfp.chirp3].Text = "X";
                        field[i][(int)wfp.marker_start].Text = "X";
                        field[i][(int)wfp.marker_width].Text = "X";
                        field[i][(int)wfp.reset_t1].Text = "X";
                        field[i][(int)wfp.reset_t2].Text = "X";
                        field[i][(int)wfp.reset_t3].Text = "X";
                        break;
                    }
                    default:
                    {
                        // 正數1, 寬度調整	
                        this.ClientSize = new Size(220, 315);

                        // Only column 0 is written here; columns 1 to 7 keep their earlier text,
                        // which the 220-pixel width keeps out of view because page 0 ends at x
                        // 205.
                        waveform.current_page = 0;
                        i = 0;
                        
                        field[i][(int)wfp.code].Text = waveform.code.ToString();
                        field[i][(int)wfp.delay].Text = waveform.delay.ToString("X") + "H";
                        field[i][(int)wfp.data_length].Text = waveform.data_length.ToString("X") + "H";
                        field[i][(int)wfp.chirp1].Text = waveform.chirp1.ToString("X") + "H";
                        field[i][(int)wfp.chirp2].Text = waveform.chirp2.ToString("X") + "H";
                        field[i][(int)wfp.chirp3].Text = waveform.chirp3.ToString("X") + "H";
                        field[i][(int)wfp.marker_start].Text = waveform.marker_start.ToString("X") + "H";
                        field[i][(int)wfp.marker_width].Text = waveform.marker_width.ToString("X") + "H";
                        field[i][(int)wfp.reset_t1].Text = waveform.reset_t1.ToString("X") + "H";
                        field[i][(int)wfp.reset_t2].Text = waveform.reset_t2.ToString("X") + "H";
                        field[i][(int)wfp.reset_t3].Text = waveform.reset_t3.ToString("X") + "H";



                    }
                    break;
            }
            // Both branches leave current_page changed, so it is put back for the caller.
            waveform.current_page = (ushort)org_page;
        }

        /// <summary>
        /// Disposes components only on an explicit dispose, then lets Form release its child labels
        /// and button.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);            
        }
        
        /// <summary>
        /// Builds the OK button and the fixed tool-window frame; the 760-wide size set here is
        /// replaced by 720 or 220 whenever assign runs. Because button1 carries DialogResult.OK,
        /// clicking it closes the form when it is shown with ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // button1
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(32, 281);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // Waveform_DSM_Current
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 315);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Waveform_DSM_Current";
            this.Text = "Waveform Summary";
            this.ResumeLayout(false);



        }
        
        #endregion




    }
}
