using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SYTATOR
{
	#region Module_Name_Server
	public partial class Module_Name_Server
	{
		#region Fields
		// The names come from module_names.txt beside the program: one line per module,
		// "category sub-category address name", '#' starts a comment.
		private static Dictionary<long, string> names;
		private static unsafe sbyte* name_buffer;
		#endregion

		#region Framework Methods
		// The name of the module with this category, sub-category and address, in a buffer of
		// length bytes (cut to fit) that stays valid until the next call.
		public unsafe static sbyte* module_name_get(int length, int cat, int cat_sub, int addr)
		{
			string name;
			if (!Names.TryGetValue(Key(cat, cat_sub, addr), out name))
				name = "Unknown module";
			byte[] text = Encoding.Default.GetBytes(name);
			int n = Math.Min(text.Length, length - 1);
			Module1.@delete(name_buffer);
			name_buffer = (sbyte*)Module1.@new((uint)length);
			for (int i = 0; i < n; i++)
				name_buffer[i] = (sbyte)text[i];
			return name_buffer;
		}
		#endregion

		#region Helper Methods
		private static long Key(int cat, int cat_sub, int addr)
		{
			return ((long)(ushort)cat << 32) | ((long)(ushort)cat_sub << 16) | (ushort)addr;
		}

		private static Dictionary<long, string> Names
		{
			get
			{
				if (names == null)
				{
					names = new Dictionary<long, string>();
					foreach (string raw in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "module_names.txt")))
					{
						string line = raw;
						int hash = line.IndexOf('#');
						if (hash >= 0)
							line = line.Substring(0, hash);
						string[] fields = line.Trim().Split(new char[] { ' ', '\t' }, 4, StringSplitOptions.RemoveEmptyEntries);
						if (fields.Length == 0)
							continue;
						names[Key(int.Parse(fields[0], CultureInfo.InvariantCulture), int.Parse(fields[1], CultureInfo.InvariantCulture),
							int.Parse(fields[2], CultureInfo.InvariantCulture))] = fields[3].Trim();
					}
				}
				return names;
			}
		}
		#endregion
	}
	#endregion
}
