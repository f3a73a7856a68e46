/*
 * Runs the Lab12Vectors program on an input file of vectors and checks both what it prints and
 * what it writes to its output file. The cases cover empty, overlong and tied vectors, a missing
 * argument and a missing input file. Two tests call OneBasedVector and VectorProgram.sumgreater
 * directly instead of going through the program.
 */
using System.IO;
using System.Linq;
using Lab12Vectors;
using Xunit;

namespace tests
{
    public class Lab12VectorsTests
    {
        [Fact]
        public void WritesTheVectorWithTheLargestSum()
        {
            // A leading 4, then three vectors, each as a length line and a values line. Summing
            // the elements whose square exceeds 4 gives A = 3 + -5 = -2, B = 2.5 and C = -3 + 10 =
            // 7. So C is printed again and written with its sum.
            string dir = Programs.NewFolder("in.txt", "4\n3\n3 -5 1\n2\n2.5 1\n3\n-3 10 0.5\n");
            string output = Programs.Run(dir, "Lab12Vectors", "", "in.txt", "out.txt");
            Assert.Equal("3 -5 1 \n2.5 1 \n-3 10 0.5 \n-3 10 0.5 \n", output);
            Assert.Equal("In Array C:7\n-3 10 0.5 \n", File.ReadAllText(Path.Combine(dir, "out.txt")));
        }

        [Theory]
        [InlineData("0\n\n", "")]
        [InlineData("21\n1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21\n", "NZID\n")]
        public void EmptyOrTooLongVectorIsReadAsEmpty(string first, string message)
        {
            string dir = Programs.NewFolder("in.txt", "4\n" + first + "2\n2.5 1\n3\n-3 10 0.5\n");
            string output = Programs.Run(dir, "Lab12Vectors", "", "in.txt", "out.txt");
            Assert.Equal(message + "\n2.5 1 \n-3 10 0.5 \n-3 10 0.5 \n", output);
            Assert.Equal("In Array C:7\n-3 10 0.5 \n", File.ReadAllText(Path.Combine(dir, "out.txt")));
        }

        [Theory]
        [InlineData("in.txt", null, "Недостаточно параметров!\n")]
        [InlineData("missing.txt", "out.txt", "Невозможно открыть файл 'missing.txt' для чтения\n")]
        public void ErrorsAreReported(string input, string output, string message)
        {
            string dir = Programs.NewFolder("in.txt", "0\n1\n1\n1\n1\n1\n1\n");
            string printed = output == null ? Programs.Run(dir, "Lab12Vectors", "", input) : Programs.Run(dir, "Lab12Vectors", "", input, output);
            Assert.StartsWith(message, printed);
            // A missing input file must leave no output file behind.
            if (input == "missing.txt")
                Assert.False(File.Exists(Path.Combine(dir, "out.txt")));
        }

        [Fact]
        public void CloneEqualsItsSourceAndChangesApartFromIt()
        {
            var source = new OneBasedVector();
            source.NullBasedArray[0] = 1.5;
            var copy = source.Clone();
            Assert.True(OneBasedVector.op_Equality(source, copy));
            // The source must stay at 0 after the copy changes, which shows the clone holds its
            // own array of 20 slots.
            copy.NullBasedArray[19] = 2;
            Assert.Equal(0, source.NullBasedArray[19]);
            Assert.True(OneBasedVector.op_Inequality(source, copy));
            Assert.False(OneBasedVector.op_Equality(source, copy));
            Assert.Equal(20, copy.Count());
        }

        [Fact]
        public void NegativeElementWhoseSquarePassesLowersTheSum()
        {
            var x = new OneBasedVector();
            x.NullBasedArray[0] = 3;
            x.NullBasedArray[1] = -5;
            x.NullBasedArray[2] = 1;
            Assert.Equal(-2, VectorProgram.sumgreater(x, 3, 4));
        }

        [Fact]
        public void TieGoesToTheEarlierVector()
        {
            // With 0 as the bound, A = 5, B = 2 + 3 = 5 and C = 5 all tie, and A, the earliest, is
            // the one written.
            string dir = Programs.NewFolder("in.txt", "0\n1\n5\n2\n2 3\n1\n5\n");
            Programs.Run(dir, "Lab12Vectors", "", "in.txt", "out.txt");
            Assert.Equal("In Array A:5\n5 \n", File.ReadAllText(Path.Combine(dir, "out.txt")));
        }
    }
}
