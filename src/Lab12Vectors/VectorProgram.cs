/*
 * Reads a threshold and three vectors from the text file named by the first command-line
 * parameter, echoes them to the console, and sums each vector's elements whose square exceeds the
 * threshold. The vector with the largest sum is printed again and written to the file named by the
 * second parameter, after a line with its letter and sum. Main must run EnsureInitialized and
 * InitializeArrays before ProcessFiles. ProcessFiles relies on the shared static vectors and on
 * the single TextFile, which it uses first for input and then for output.
 */
using System;
using PABCSystem;
using PABCExtensions;

namespace Lab12Vectors
{
    public partial class VectorProgram
    {
        public const int nmax = 20;
        public static int Index;
        public static int Position;
        public static int ALength;
        public static int BLength;
        public static int CLength;
        /// <summary>
        /// Largest of the three sums and the letter of the vector that owns it; ProcessFiles sets
        /// the two together.
        /// </summary>
        public static double max;
        public static double Threshold;
        public static double SumA;
        public static double SumB;
        public static double SumC;
        public static char arrayname;
        public static OneBasedVector a;
        public static OneBasedVector b;
        public static OneBasedVector c;
        public static PABCSystem.Text TextFile;
        public static bool Initialized;

        public static void ReadVector(ref OneBasedVector x, ref int n, ref PABCSystem.Text f)
        {
            // The length sits alone on its line; Readln then moves past it so the elements are
            // read from the next line.
            PABCSystem.PABCSystem.Read(f, ref n);
            PABCSystem.PABCSystem.Readln(f);
            // A length above nmax prints a message, skips that vector's element line and leaves
            // the vector empty, so the next ReadVector starts from the next length.
            if (n > nmax)
            {
                PABCSystem.PABCSystem.Writeln("NZID");
                PABCSystem.PABCSystem.Readln(f);
                n = 0;
            }
            else
            {
                // Elements 1 to n-1 are read in the loop and element n separately before Readln;
                // with n of 0 or less no element is read and the element line is skipped.
                for (int i = 1; i <= n - 1; i += 1)
                {
                    // Elements go straight into the backing array, element i at slot i-1; slots
                    // past n keep whatever they held before.
                    PABCSystem.PABCSystem.Read(f, ref x.NullBasedArray[i - 1]);
                }
                if (n >= 1)
                {
                    PABCSystem.PABCSystem.Read(f, ref x.NullBasedArray[n - 1]);
                }
                PABCSystem.PABCSystem.Readln(f);
            }
        }

        public static void print(OneBasedVector x, int n)
        {
            // With n of 0, as after an overlong length, only an empty line is printed.
            for (int i = 1; i <= n; i += 1)
            {
                PABCSystem.PABCSystem.Write(x[i], ' ');
            }
            PABCSystem.PABCSystem.Writeln();
        }

        public static double sumgreater(OneBasedVector x, int n, double k)
        {
            double s;
            s = 0;
            for (int i = 1; i <= n; i += 1)
            {
                // The test is on the square, so negative elements can pass and lower the sum: with
                // k of 1 and elements 3, -4 and 0.5, squares 9 and 16 pass and 0.25 fails, giving
                // 3 + -4 = -1.
                if (PABCSystem.PABCSystem.Power(x[i], 2) > k)
                {
                    s += x[i];
                }
            }
            return s;
        }

        public static void writevector(OneBasedVector y, int m, ref PABCSystem.Text f)
        {
            for (int i = 1; i <= m; i += 1)
            {
                PABCSystem.PABCSystem.Write(f, y[i], ' ');
            }
            PABCSystem.PABCSystem.Writeln(f);
        }

        public static void ProcessFiles()
        {
            if (PABCSystem.PABCSystem.ParamCount() < 2)
            {
                PABCSystem.PABCSystem.Writeln("Недостаточно параметров!");
            }
            else
            {
                if (!PABCSystem.PABCSystem.FileExists(PABCSystem.PABCSystem.ParamStr(1)))
                {
                    PABCSystem.PABCSystem.Writeln("Невозможно открыть файл '", PABCSystem.PABCSystem.ParamStr(1), "' для чтения");
                }
                else
                {
                    // TextFile is opened for reading here and must be closed before it is
                    // reassigned to the output file below.
                    PABCSystem.PABCSystem.AssignFile(TextFile, PABCSystem.PABCSystem.ParamStr(1));
                    PABCSystem.PABCSystem.Reset(TextFile);
                    PABCSystem.PABCSystem.Read(TextFile, ref Threshold);
                    PABCSystem.PABCSystem.Readln(TextFile);
                    ReadVector(ref a, ref ALength, ref TextFile);
                    ReadVector(ref b, ref BLength, ref TextFile);
                    ReadVector(ref c, ref CLength, ref TextFile);
                    PABCSystem.PABCSystem.CloseFile(TextFile);
                    print(a, ALength);
                    print(b, BLength);
                    print(c, CLength);
                    PABCSystem.PABCSystem.AssignFile(TextFile, PABCSystem.PABCSystem.ParamStr(2));
                    PABCSystem.PABCSystem.Rewrite(TextFile);
                    SumA = sumgreater(a, ALength, Threshold);
                    SumB = sumgreater(b, BLength, Threshold);
                    SumC = sumgreater(c, CLength, Threshold);
                    // Comparisons are strict, so on a tie the earlier vector keeps the lead: sums
                    // 5, 5 and 2 select A, while 5, 5 and 7 select C.
                    max = SumA;
                    arrayname = 'A';
                    if (SumB > max)
                    {
                        max = SumB;
                        arrayname = 'B';
                    }
                    if (SumC > max)
                    {
                        max = SumC;
                        arrayname = 'C';
                    }
                    // Only one of the three branches runs, since arrayname holds a single letter;
                    // each echoes the winner to the console and writes its header line and
                    // elements to the output file.
                    if (arrayname == 'A')
                    {
                        print(a, ALength);
                        PABCSystem.PABCSystem.Writeln(TextFile, "In Array A:", max);
                        writevector(a, ALength, ref TextFile);
                    }
                    if (arrayname == 'B')
                    {
                        print(b, BLength);
                        PABCSystem.PABCSystem.Writeln(TextFile, "In Array B:", max);
                        writevector(b, BLength, ref TextFile);
                    }
                    if (arrayname == 'C')
                    {
                        print(c, CLength);
                        PABCSystem.PABCSystem.Writeln(TextFile, "In Array C:", max);
                        writevector(c, CLength, ref TextFile);
                    }
                    PABCSystem.PABCSystem.CloseFile(TextFile);
                }
            }
        }

        public static void Main()
        {
            EnsureInitialized();
            InitializeArrays();
            ProcessFiles();
        }

        public static void EnsureInitialized()
        {
            // The flag makes repeated calls return at once, so the settings and module
            // initialisation below happen a single time.
            if (Initialized) return;
            Initialized = true;
            PABCSystem.PABCSystem.IsConsoleApplication = true;
            PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
            PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
            PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
            PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
        }

        public static void InitializeArrays()
        {
            // Each vector is created only when still null, so calling this again keeps any vectors
            // already filled.
            if (a is null)
            {
                a = new OneBasedVector();
            }
            if (b is null)
            {
                b = new OneBasedVector();
            }
            if (c is null)
            {
                c = new OneBasedVector();
            }
            // Prepares TextFile before ProcessFiles assigns a file name to it.
            PABCSystem.PABCSystem.TextFileInit(ref TextFile);
        }
    }
}
