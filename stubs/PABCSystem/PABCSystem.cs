// Stand-in for the Pascal runtime library PABCSystem: only the members that src/ calls, reading
// and writing the console and text files through the project's IOSystem contract.
using System.Globalization;

namespace PABCSystem
{
    /// <summary>
    /// A text-file variable: the name given by AssignFile and, while open, its reader or writer.
    /// </summary>
    public class Text
    {
        public string name;
        public TextIO io;
    }

    /// <summary>
    /// Reads words, numbers and lines from a reader and writes values to a writer; serves the
    /// console and each open Text.
    /// </summary>
    public class TextIO : IOSystem
    {
        private System.IO.TextReader reader;
        private System.IO.TextWriter writer;
        private int lookahead = -2; // -2: the next symbol has not been read yet

        public TextIO(System.IO.TextReader reader, System.IO.TextWriter writer)
        {
            this.reader = reader;
            this.writer = writer;
        }

        public int peek()
        {
            if (lookahead == -2)
                lookahead = reader.Read();
            return lookahead;
        }

        public char read_symbol()
        {
            int c = peek();
            lookahead = -2;
            return (char)c;
        }

        /// <summary>
        /// Skips white space, line breaks included; true when nothing is left.
        /// </summary>
        public bool skip_spaces()
        {
            while (peek() >= 0 && char.IsWhiteSpace((char)peek()))
                read_symbol();
            return peek() < 0;
        }

        private string word()
        {
            skip_spaces();
            var s = new System.Text.StringBuilder();
            while (peek() >= 0 && !char.IsWhiteSpace((char)peek()))
                s.Append(read_symbol());
            return s.ToString();
        }

        public void read(ref int x) { x = int.Parse(word(), NumberStyles.Integer, CultureInfo.InvariantCulture); }
        public void read(ref double x) { x = double.Parse(word(), NumberStyles.Float, CultureInfo.InvariantCulture); }
        public void read(ref char x) { x = read_symbol(); }
        public void read(ref byte x) { x = byte.Parse(word(), CultureInfo.InvariantCulture); }
        public void read(ref sbyte x) { x = sbyte.Parse(word(), CultureInfo.InvariantCulture); }
        public void read(ref short x) { x = short.Parse(word(), CultureInfo.InvariantCulture); }
        public void read(ref ushort x) { x = ushort.Parse(word(), CultureInfo.InvariantCulture); }
        public void read(ref uint x) { x = uint.Parse(word(), CultureInfo.InvariantCulture); }
        public void read(ref long x) { x = long.Parse(word(), CultureInfo.InvariantCulture); }
        public void read(ref ulong x) { x = ulong.Parse(word(), CultureInfo.InvariantCulture); }
        public void read(ref float x) { x = float.Parse(word(), NumberStyles.Float, CultureInfo.InvariantCulture); }
        public void read(ref bool x) { x = bool.Parse(word()); }

        /// <summary>
        /// The rest of the current line; the line break stays for readln.
        /// </summary>
        public void read(ref string x)
        {
            var s = new System.Text.StringBuilder();
            while (peek() >= 0 && peek() != '\n' && peek() != '\r')
                s.Append(read_symbol());
            x = s.ToString();
        }

        public void readln()
        {
            while (peek() >= 0 && read_symbol() != '\n')
            {
            }
        }

        public void write(object obj)
        {
            writer.Write(System.Convert.ToString(obj, CultureInfo.InvariantCulture));
        }

        public unsafe void write(void* p)
        {
            write((object)(System.IntPtr)p);
        }

        public void writeln()
        {
            writer.WriteLine();
        }

        public void close()
        {
            if (reader != null) reader.Dispose();
            if (writer != null) writer.Dispose();
        }
    }

    public static class PABCSystem
    {
        public static bool IsConsoleApplication;
        public static System.Collections.Generic.Dictionary<string, object> __CONFIG__ = new System.Collections.Generic.Dictionary<string, object>();
        public static TextIO console;

        public static void TextFileInit(ref Text f)
        {
            f = new Text();
        }

        public static void AssignFile(Text f, string name)
        {
            f.name = name;
        }

        /// <summary>
        /// Opens the file for reading from its start; a missing file throws FileNotFoundException.
        /// </summary>
        public static void Reset(Text f)
        {
            CloseFile(f);
            f.io = new TextIO(new System.IO.StreamReader(f.name), null);
        }

        public static void Rewrite(Text f)
        {
            CloseFile(f);
            f.io = new TextIO(null, new System.IO.StreamWriter(f.name));
        }

        public static void CloseFile(Text f)
        {
            if (f.io != null) f.io.close();
            f.io = null;
        }

        /// <summary>
        /// True when nothing but white space is left.
        /// </summary>
        public static bool Eof(Text f)
        {
            return f.io.skip_spaces();
        }

        public static void Read(Text f, ref int x)
        {
            f.io.read(ref x);
        }

        public static void Read(Text f, ref double x)
        {
            f.io.read(ref x);
        }

        public static void Read(ref int x)
        {
            console.read(ref x);
        }

        public static void Read(ref string x)
        {
            console.read(ref x);
        }

        public static void Readln(Text f)
        {
            f.io.readln();
        }

        public static void Readln()
        {
            console.readln();
        }

        public static void Write(params object[] args)
        {
            foreach (object arg in args)
                console.write(arg);
        }

        public static void Writeln(params object[] args)
        {
            Write(args);
            console.writeln();
        }

        public static void Write(Text f, params object[] args)
        {
            foreach (object arg in args)
                f.io.write(arg);
        }

        public static void Writeln(Text f, params object[] args)
        {
            Write(f, args);
            f.io.writeln();
        }

        public static void WritelnFormat(string format, params object[] args)
        {
            Writeln(string.Format(format, args));
        }

        public static int ParamCount()
        {
            return System.Environment.GetCommandLineArgs().Length - 1;
        }

        /// <summary>
        /// ParamStr(1) is the first argument; past the last it throws IndexOutOfRangeException.
        /// </summary>
        public static string ParamStr(int i)
        {
            return System.Environment.GetCommandLineArgs()[i];
        }

        public static bool FileExists(string name)
        {
            return System.IO.File.Exists(name);
        }

        public static double Power(double x, double y)
        {
            return System.Math.Pow(x, y);
        }
    }
}

namespace PABCSystem_implementation______
{
    public class PABCSystem_implementation______
    {
        /// <summary>
        /// Readies the console's reader and writer. Standard input is read as a plain stream, since
        /// Console.In ends a typed line with '\r' rather than '\n' on a terminal.
        /// </summary>
        public static void __InitModule__()
        {
            var input = new System.IO.StreamReader(System.Console.OpenStandardInput());
            PABCSystem.PABCSystem.console = new PABCSystem.TextIO(input, System.Console.Out);
        }
    }
}

namespace PABCExtensions
{
    /// <summary>
    /// Holds no members: the programs only name this namespace in a using directive.
    /// </summary>
    public static class PABCExtensions
    {
    }
}

namespace PABCExtensions_implementation______
{
    public class PABCExtensions_implementation______
    {
        public static void __InitModule__()
        {
        }
    }
}
