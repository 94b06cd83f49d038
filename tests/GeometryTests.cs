/*
 * Checks the 3 by 3 matrix helpers against matrices written directly into memory at known offsets.
 */
using Xunit;

public unsafe class GeometryTests
{
    /// <summary>
    /// Writes the values first to first + 8 in row-major order, each row a 32-byte tuple starting
    /// at +8. For example, Matrix(1) puts 6 at row 1, column 2, at offset 8 + 32 + 8 + 16 = 64.
    /// </summary>
    static Tuplex* Matrix(double first)
    {
        Tuplex* matrix = (Tuplex*)Heap.New(104);
        for (int row = 0; row < 3; row++)
        {
            for (int column = 0; column < 3; column++)
            {
                *(double*)((byte*)matrix + 8 + row * 32 + 8 + column * 8) = first + row * 3 + column;
            }
        }
        return matrix;
    }

    [Fact]
    public void A_column_takes_one_value_of_each_row()
    {
        Tuple* column = (Tuple*)Heap.New(32);
        // Column 1 of Matrix(1) takes the middle value of each row: 2, 5 and 8.
        Module.TuplexColumn1(Matrix(1), column);
        Assert.Equal(new[] { 2.0, 5.0, 8.0 }, new[] { *Module.TupleX(column), *Module.TupleY(column), *Module.TupleZ(column) });
    }

    [Fact]
    public void Scaling_builds_a_scaled_copy_and_leaves_the_source_alone()
    {
        Tuplex* source = Matrix(1);
        Tuplex* result = (Tuplex*)Heap.New(104);
        double factor = 2;
        // Column 0 of Matrix(1) is 1, 4 and 7, which doubles to 2, 8 and 14.
        Module.MultiplyScalarByTuplex(result, &factor, source);
        Tuple* column = Module.TuplexColumn0(result, (Tuple*)Heap.New(32));
        Assert.Equal(new[] { 2.0, 8.0, 14.0 }, new[] { *Module.TupleX(column), *Module.TupleY(column), *Module.TupleZ(column) });
        Assert.True(Module.TuplexEquals(Matrix(1), source));

        Tuple* tuple = Module.TuplexRow2(source);
        Tuple* scaled = (Tuple*)Heap.New(32);
        Module.MultiplyScalarByTuple(scaled, &factor, tuple);
        // Row 2 is 7, 8 and 9, which doubles to 14, 16 and 18, while the source row's x stays 7.
        Assert.Equal(new[] { 14.0, 16.0, 18.0, 7.0 }, new[] { *Module.TupleX(scaled), *Module.TupleY(scaled), *Module.TupleZ(scaled), *Module.TupleX(tuple) });
    }
}
