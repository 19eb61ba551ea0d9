/*
 * Holds shared helpers for the module control forms: number formatting and input checks, a
 * line-by-line log file, and a function-key console. Console_Utilities reads a user file into an
 * array of My_Fn lists of My_Event lines, one list per key. Fn_Click passes a key's stored lines
 * one by one to the Command delegate, which the caller must set first. Text gathered while loading
 * is held until it is read through Message. my_syncout_sel is a radio button that carries a code,
 * and the delegate types at the end describe callbacks by their argument and return types.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using System.IO.Ports;

using System.IO;

using System.Globalization;

namespace SYTATOR
{
    public class Module_Control_Common_Utilities 
    {
        #region Functions
        /// <summary>
        /// Uses the "N" format with en-US rules, which gives two decimals and comma groups:
        /// 1234567.891 becomes "1,234,567.89".
        /// </summary>
        public static string FreqFormat(double frequency)
        {
            NumberFormatInfo nfi = (new CultureInfo("en-US", false)).NumberFormat;
            nfi.NumberGroupSeparator = ",";

            return frequency.ToString("N", nfi);
        }

        // 判断Hex 数字是否合法
        public static bool QualifyHexNumber(string text)
        {
            // Returns true when the text is not a valid hex number: "1F" gives false, while "G1"
            // shows a message and gives true. Empty text also counts as invalid but shows no
            // message.
            try
            {
                ulong y = (ulong)Convert.ToInt64(text, 16);
            }
            catch (Exception)
            {
                if(text.Length!=0)MessageBox.Show("Invalid Hex. Number " + text);
                return true;
            }
            return false;
        }
        //判断数字是否合法
        public static bool QualifyNumber(string text)
        {
            // Same inverted result for base-10 integers; values outside the Int32 range also fail.
            try
            {
                int y = Convert.ToInt32(text);
            }
            catch (Exception)
            {
                if (text.Length != 0) MessageBox.Show("Invalid Number " + text);
                return true;
            }
            return false;
        }
        //判断浮点数是否合法
        public static bool QualifyDouble(string text)
        {
            // Same inverted result for doubles, parsed with the current culture, so the decimal
            // separator follows system settings.
            try
            {
                double y = Convert.ToDouble(text);
            }
            catch (Exception)
            {
                if (text.Length != 0) MessageBox.Show("Invalid Floating Number " + text);
                return true;
            }
            return false;
        }
        #endregion Functions
    }

    public class MyLog
    {
        /// <summary>
        /// Null when the file could not be opened; message and close then do nothing.
        /// </summary>
        private StreamWriter fout;
        public MyLog()
        {
        }
        public MyLog(string name)
        {
            try
            {
                // FileMode.Create makes name + ".log" and truncates any existing file.
                fout = new System.IO.StreamWriter(new FileStream(name + ".log", FileMode.Create, FileAccess.Write));
            }
            catch (System.Exception)
            {
                MessageBox.Show("File Opening Error: Can Not Open" + name + ".log");
            }
      
            message("Log File for " + name);
        }
        public void close()
        {
            if (fout == null) return;
            fout.Close();
        }
        public void message(string text)
        {
            if (fout == null) return;
            fout.WriteLine(text);
            // Flushing after each line keeps the file current even if close is never called.
            fout.Flush();
        }
    }

    public class Console_Utilities
    {
        #region VARIABLES
        //delegate declaration
        public command_delegate Command;

        /// <summary>
        /// Number of function keys; Fn gets this many slots.
        /// </summary>
        int FN_NUMBER;
        My_Fn[] Fn;
        /// <summary>
        /// Set true only after a user file has been read to its end.
        /// </summary>
        public bool does_function_key_exist = false;
        string CurrentUserFile;

        /// <summary>
        /// Text built up during ini_Fn, returned and cleared by Message.
        /// </summary>
        string __Talk;

        #endregion VARIABLES

        #region CLASS_FUNCTIONS

        public Console_Utilities()
        {
            FN_NUMBER = 12;
            ini();
        }

        public Console_Utilities(int i)
        {
            FN_NUMBER = i;
            ini();
        }

        private void ini()
        {
            Fn = new My_Fn[FN_NUMBER];

            Talk_Clear();
        }
        
        /// <summary>
        /// Reading returns the gathered text and clears it, so a second read right after returns an
        /// empty string.
        /// </summary>
        public string Message
        {
            get
            {
                string t;
                t = __Talk;
                Talk_Clear();
                return t;
            }
        }
        private void Talk(string x)
        {
            __Talk += x;
        }

        private void Talk_Clear()
        {
            __Talk = "";
        }
        #endregion CLASS_FUNCTIONS

        #region PROPERTY_FUNCTIONS
        public void ini_Fn()
        {
            ini_Fn(CurrentUserFile);
        }

        /// <summary>
        /// Clears every key first, then reads the file: lines are lower-cased, ';' lines are
        /// skipped, "[n]" starts key n, and other lines go to Fn[n - 1]. For "[4]" followed by two
        /// lines, both lines land in Fn[3]. Any exception, such as a missing file or a bad header,
        /// ends loading quietly and keeps the keys filled so far.
        /// </summary>
        public void ini_Fn(string file)
        {
            int i;
            int n = 0;

            CurrentUserFile = file;
            for (i = 0; i < FN_NUMBER; i++)
            {
                Fn[i] = new My_Fn();
            }
            try
            {
                string line;
                int end;
                char[] chars = new char[5];
                chars[0] = ']';
                chars[1] = '\t';
                chars[2] = ' ';
                chars[3] = '\r';
                chars[4] = '\n';                
                using (StreamReader user_file = File.OpenText(file))
                {
                    while ((line = user_file.ReadLine()) != null)
                    {
                        line = line.ToLower();
                        if (line.Length == 0) continue;
                        switch (line[0])
                        {
                            case ';': // ';CAUTION: for .............' //Comments, don't touch this
                                break;
                            case '[': // '[4]'   <-- 4 ---- Fn[4]
                                // The number ends at ']' or at the first tab, space, CR or LF.
                                end = line.IndexOfAny(chars);
                                string num = line.Substring(1, end - 1);
                                n = Convert.ToInt32(num);
                                Talk("Fn[" + n + "]\n");
                                if (n < 0) n = 0;
                                break;
                            default:
                                Fn[n - 1].Add(new My_Event(line));
                                Talk(line + "\n");
                                break;
                        }
                        
                    }
                    does_function_key_exist = true;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Index 11 reloads the last user file instead of running commands; any other index sends
        /// each stored line of that key, in file order, to Command.
        /// </summary>
        public void Fn_Click(int i)
        {
            if(i==11)
            {
                ini_Fn();
            }
            else
            {
                foreach ( My_Event x in Fn[i])
                {
                    Event_Interpreter(x.s);
                }
            }
        }

        public void Event_Interpreter(string s)
        {
            Command(s);
        }
        #endregion PROPERTY_FUNCTIONS
    }

    public class My_Fn: CollectionBase
    {
        public My_Event this[int index]
        {
            get { return (My_Event)List[index]; }
            set { List[index] = value; }
        }
        public void dispose()
        {
        }
        public int Add(Object x)
        {
            return (List.Add(x));
        }
    }

    /// <summary>
    /// One stored command line s and a numeric value u, which the one-string forms set to 0.
    /// </summary>
    public class My_Event
    {
        public string s;
        public ulong u;

        public My_Event()
        {
            s = "";
            u = 0;
        }

        public My_Event(string x)
        {
            ini(x);
        }
        public void ini(string x)
        {
            s = x;
            u = 0;
        }
        public My_Event(string x, ulong y)
        {
            ini(x,y);
        }
        public void ini(string x, ulong y)
        {
            s = x;
            u = y;
        }
    }

    /// <summary>
    /// Radio button carrying a selection code; ini_hook places it, sets Text to the name and Name
    /// to "_" plus the name, and attaches the click handler.
    /// </summary>
    public class my_syncout_sel : System.Windows.Forms.RadioButton
    {
        public ushort code;

        public my_syncout_sel()
        {
            this.AutoSize = true;
            this.Size = new System.Drawing.Size(53, 17);
            this.TabIndex = 0;
            this.TabStop = true;
            this.Text = "Unknown";
            this.UseVisualStyleBackColor = true;
        }
        public void ini_hook(int x, int y, string name, ushort c, System.EventHandler handler)
        {
            this.Location = new System.Drawing.Point(x, y);
            this.Name = "_" + name;
            this.Text = name;
            code = c;
            this.Click += new EventHandler(handler);
        }


    }
    public delegate ulong UInt64_Void_Delegate();
    public delegate double Double_Void_Delegate();
    public delegate void Void_Void_Delegate();
    public delegate void Void_Int32_Delegate(Int32 x);
    public delegate void Void_UInt32_Delegate(UInt32 x);
    public delegate void Void_Double_Delegate(double x);
    public delegate void Void_String_Delegate(string x);

    /// <summary>
    /// Signature of Console_Utilities.Command, which receives each function-key line.
    /// </summary>
    public delegate void command_delegate(string x);

    public delegate double clock_frequency_delegate();
}
