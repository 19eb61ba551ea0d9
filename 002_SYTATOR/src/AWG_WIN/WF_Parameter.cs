using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace AWG_WIN
{
    /// <summary>
    /// The AWG parameter grid: the specific parameters of a waveform whose style needs a list,
    /// para_grid_nx rows of para_grid_ny values each. The grid is kept in a plain XML file beside
    /// the waveform file (GenericFileName), saved by save_xml and loaded by ini.
    /// </summary>
    public partial class WF_Parameter : UserControl
    {
        private SYTATOR.AWG.AWG_API awg;

        public WF_Parameter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The values of one row of the AWG's parameter grid: cycles, amplitude and phase (the
        /// duty for the square).
        /// </summary>
        private static readonly string[] __row = { "Cycles", "Amplitude", "Phase" };

        /// <summary>
        /// Shows the rows that awg's current waveform code has specific parameters for: the values
        /// kept for file where its parameter file has them, else those of the current waveform's own
        /// grid (0 where it has none). A parameter file kept for a code of another shape thus gives
        /// its first rows only.
        /// </summary>
        public void ini(ref SYTATOR.AWG.AWG_API awg, string file)
        {
            this.awg = awg;
            _GB_Parameter.Text = awg.style();
            ushort nx = (ushort)(awg.waveform_specific_parameter_n(awg.code) / __row.Length), ny = (ushort)__row.Length;
            double[,] kept = new double[0, 0];
            string xml = GenericFileName(file);
            if (File.Exists(xml))
            {
                load_xml(xml);
                kept = new double[para_grid_nx, para_grid_ny];
                for (ushort x = 0; x < para_grid_nx; x++)
                    for (ushort y = 0; y < para_grid_ny; y++)
                        kept[x, y] = para_grid_value(x, y);
            }
            setup_grid(nx, ny);
            for (ushort x = 0; x < nx; x++)
                for (ushort y = 0; y < ny; y++)
                    _Grid.Rows[x].Cells[y].Value = x < kept.GetLength(0) && y < kept.GetLength(1) ? kept[x, y] : awg.para_grid_value(x, y);
        }

        /// <summary>
        /// The parameter file that belongs to a waveform file: the same name with the extension
        /// ".xml", its backslashes (the panels join folder and name with one) turned into this
        /// system's separator. A parameter file name is returned unchanged.
        /// </summary>
        public string GenericFileName(string file)
        {
            return Path.ChangeExtension(file.Replace('\\', Path.DirectorySeparatorChar), ".xml");
        }

        /// <summary>
        /// The number of rows; the grid's empty row for a new entry is not counted.
        /// </summary>
        public ushort para_grid_nx
        {
            get
            {
                int n = _Grid.Rows.Count;
                if (_Grid.AllowUserToAddRows) n--;
                return (ushort)n;
            }
        }

        public ushort para_grid_ny
        {
            get { return (ushort)_Grid.Columns.Count; }
        }

        /// <summary>
        /// The value in row x, column y; an empty cell is 0.
        /// </summary>
        public double para_grid_value(ushort x, ushort y)
        {
            object v = _Grid.Rows[x].Cells[y].Value;
            if (v == null || v.ToString().Length == 0) return 0;
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the grid to GenericFileName(file) as
        /// &lt;WF_Parameter nx=".." ny=".."&gt;&lt;row&gt;&lt;value&gt;..&lt;/value&gt;..&lt;/row&gt;..&lt;/WF_Parameter&gt;.
        /// </summary>
        public void save_xml(string file)
        {
            ushort nx = para_grid_nx, ny = para_grid_ny;
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("WF_Parameter");
            root.SetAttribute("nx", nx.ToString());
            root.SetAttribute("ny", ny.ToString());
            doc.AppendChild(root);
            for (ushort x = 0; x < nx; x++)
            {
                XmlElement row = doc.CreateElement("row");
                for (ushort y = 0; y < ny; y++)
                {
                    XmlElement value = doc.CreateElement("value");
                    value.InnerText = para_grid_value(x, y).ToString("R", CultureInfo.InvariantCulture);
                    row.AppendChild(value);
                }
                root.AppendChild(row);
            }
            doc.Save(GenericFileName(file));
        }

        private void load_xml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xml);
            XmlElement root = doc.DocumentElement;
            ushort nx = Convert.ToUInt16(root.GetAttribute("nx"));
            ushort ny = Convert.ToUInt16(root.GetAttribute("ny"));
            setup_grid(nx, ny);
            XmlNodeList rows = root.SelectNodes("row");
            for (int x = 0; x < nx; x++)
            {
                XmlNodeList values = rows[x].SelectNodes("value");
                for (int y = 0; y < ny; y++)
                    _Grid.Rows[x].Cells[y].Value = Convert.ToDouble(values[y].InnerText, CultureInfo.InvariantCulture);
            }
        }

        private void setup_grid(ushort nx, ushort ny)
        {
            _Grid.Rows.Clear();
            _Grid.Columns.Clear();
            for (int y = 0; y < ny; y++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = y < __row.Length ? __row[y] : "P" + y.ToString();
                column.ValueType = typeof(double);
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                _Grid.Columns.Add(column);
            }
            if (nx > 0 && ny > 0) _Grid.Rows.Add(nx);
            for (int x = 0; x < nx; x++)
                for (int y = 0; y < ny; y++)
                    _Grid.Rows[x].Cells[y].Value = 0.0;
        }

        /// <summary>
        /// A cell that is not a number is refused and the edit stays open.
        /// </summary>
        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string text = e.FormattedValue == null ? "" : e.FormattedValue.ToString();
            double d;
            if (text.Length == 0 || double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return;
            MessageBox.Show("Invalid Number " + text);
            e.Cancel = true;
        }
    }
}
