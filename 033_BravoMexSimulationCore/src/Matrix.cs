/*
 * Linear-algebra helpers on jagged double arrays: creating, copying, multiplying, comparing and
 * rounding matrices, building 3x3 axis rotations, and inverting through LU decomposition.
 * MatrixInverse relies on MatrixDecompose to produce a combined LU matrix and a row permutation,
 * which HelperSolve then uses once per column. The class has no fields. Each method that returns
 * an array builds a new one, or null from MatrixDecompose, so one instance can be shared.
 * MatrixDecompose reorders rows only in its own copy.
 */
using System;
using System.Threading.Tasks;

namespace BravoMex.Simulation.Core
{
    public class Matrix
    {

        public double[][] MatrixCreate(int rows, int cols)
        {
            // Each row is a separate array that the runtime fills with zeros, so MatrixProduct can
            // accumulate with += without clearing first, and MatrixDecompose can swap whole rows
            // by reference.
            var result = new double[rows][];
            for (int i = 0; i < rows; i++)
                result[i] = new double[cols];
            return result;
        }

        public double[] MatrixCreate(int rows)
        {
            return new double[rows];
        }

        public double[][] MatrixIdentity(int n)
        {
            var result = MatrixCreate(n, n);
            for (int i = 0; i < n; ++i)
                result[i][i] = 1.0;
            return result;
        }

        public double[][] MatrixRandom(int rows, int cols, double minVal, double maxVal, int seed)
        {
            // A fixed seed makes System.Random repeat the same sequence, so the same arguments
            // give the same matrix. NextDouble lies in [0, 1), so entries fall in [minVal,
            // maxVal): for example, 0.5 with the range 2..6 gives 4.
            var ran = new Random(seed);
            var result = MatrixCreate(rows, cols);
            for (int i = 0; i < rows; ++i)
                for (int j = 0; j < cols; ++j)
                    result[i][j] = (maxVal - minVal) * ran.NextDouble() + minVal;
            return result;
        }

        public double[][] MatrixProductParallel(double[][] matA, double[][] matB)
        {
            int aRows = matA.Length; 
            // Sizes come from the first row of each input, so every row is taken to have that
            // length.
            int aCols = matA[0].Length;
            int bRows = matB.Length; 
            if (aCols != bRows)
                throw new Exception("Non-conformable matrices in MatrixProduct");
            int bCols = matB[0].Length;

            var result = MatrixCreate(aRows, bCols);

            // Each parallel iteration reads the inputs and writes only row i of result, so no two
            // iterations write to the same row and no locking is needed.
            Parallel.For(0,aRows,i =>
            {
            for (int j = 0; j < bCols; ++j)  // each col of B
                {
                    double sum = 0.0;
                    for (int k = 0; k < aCols; ++k)
                    {
                        sum += matA[i][k] * matB[k][j];
                    }
                    result[i][j] = sum;
                }
            });
            return result;
        }

        public double[][] MatrixProduct(double[][] matrixA, double[][] matrixB)
        {
            int matrixARows = matrixA.Length; int matrixACols = matrixA[0].Length;
            int matrixBRows = matrixB.Length; int matrixBCols = matrixB[0].Length;
            if (matrixACols != matrixBRows)
                throw new Exception("Non-conformable matrices in MatrixProduct");

            double[][] result = MatrixCreate(matrixARows, matrixBCols);

            for (int i = 0; i < matrixARows; ++i) // each row of A
            {
                for (int j = 0; j < matrixBCols; ++j)  // each col of B
                {
                    for (int k = 0; k < matrixACols; ++k)
                    {
                        // result starts at zero, so the sum can be added into it directly.
                        result[i][j] += matrixA[i][k] * matrixB[k][j];
                    }
                }
            }
            return result;
        }

        public double[] MatrixProduct(double[][] a, double[] b)
        {
            double[] c = new double[b.Length];
            for (int i = 0; i < a.GetLength(0); ++i)
            {
                c[i] = 0.0;
                for (int j = 0; j < b.Length; j++)
                {
                    // Each entry is the dot product of row i of a with b, and c[i] is reset before
                    // the sum starts.
                    c[i] += a[i][j] * b[j];
                }
            }
            return c;
        }

        public bool MatricesAreEqual(double[][] matrixA, double[][] matrixB, double epsilon)
        {
            int matrixRowsA = matrixA.Length;
            int matrixColsB = matrixB[0].Length;
            for (int rowA = 0; rowA < matrixRowsA; ++rowA)
            {
                for (int colB = 0; colB < matrixColsB; ++colB)
                {
                    // A difference of exactly epsilon still counts as equal, because only a larger
                    // difference returns false.
                    if (Math.Abs(matrixA[rowA][colB] - matrixB[rowA][colB]) > epsilon)
                        return false;
                }
            }

            return true;
        }

        public double[][] MatrixDuplicate(double[][] matrix)
        {
            // assumes matrix is not null.
            double[][] result = MatrixCreate(matrix.Length, matrix[0].Length);
            for (int i = 0; i < matrix.Length; ++i)
                for (int j = 0; j < matrix[i].Length; ++j)
                    result[i][j] = matrix[i][j];
            return result;
        }

        public double[] MatrixDuplicate(double[] vector)
        {
            var result = MatrixCreate(vector.Length);
            for (int i = 0; i < vector.Length; ++i)
                result[i] = vector[i];
            return result;
        }

        public double[][] MatrixDecompose(double[][] matrix, out int[] perm, out int toggle)
        {
            // assumes matrix is not null and square.
            int rowsColumns = matrix.Length;
            // The method works on a copy, so the caller's matrix is left unchanged. The result
            // packs the unit lower factor L below the diagonal, with its ones not stored, and U on
            // and above the diagonal, for the rows in the order given by perm. perm[j] is the
            // original index of the row now at position j. toggle is +1 after an even number of
            // swaps and -1 after an odd number.
            double[][] tempMatrix = MatrixDuplicate(matrix);

            perm = new int[rowsColumns]; // 'perm' is out parameter
            for (int i = 0; i < rowsColumns; ++i) 
                perm[i] = i;
            toggle = 1;

            for (int j = 0; j < rowsColumns; ++j) // each column
            {
                double colMax = Math.Abs(tempMatrix[j][j]); // largest value in curr column
                int pRow = j;
                for (int i = j + 1; i < rowsColumns; ++i)
                {
                    // The comparison uses the absolute value, so the entry of largest magnitude
                    // below the diagonal is chosen as the pivot.
                    if (Math.Abs(tempMatrix[i][j]) > colMax)
                    {
                        colMax = Math.Abs(tempMatrix[i][j]);
                        pRow = i;
                    }
                }
                
                if (pRow != j)
                {
                    // Partial pivoting needed 
                    double[] rowPtr = tempMatrix[pRow];
                    // Swapping row references also moves the multipliers already stored to the
                    // left of column j, so L stays consistent with the new row order.
                    tempMatrix[pRow] = tempMatrix[j];
                    tempMatrix[j] = rowPtr;

                    int tmp = perm[pRow];
                    perm[pRow] = perm[j];
                    perm[j] = tmp;

                    toggle = -toggle;
                }
                // The check comes after the largest pivot has been chosen, so a magnitude below
                // 1e-20 means the column has no usable pivot. The matrix is then treated as
                // singular, and callers must check for null.
                if (Math.Abs(tempMatrix[j][j]) < 1.0E-20)
                    return null; // 'matrix' is singular

                for (int i = j + 1; i < rowsColumns; ++i)
                {
                    // The multiplier replaces the eliminated entry and becomes L[i][j]. Row j
                    // times that multiplier is then subtracted from the rest of row i. For
                    // example, a pivot of 2 and an entry of 4 give a multiplier of 2.
                    tempMatrix[i][j] /= tempMatrix[j][j];
                    for (int k = j + 1; k < rowsColumns; ++k)
                        tempMatrix[i][k] -= tempMatrix[i][j] * tempMatrix[j][k];
                }

                
            } 
            return tempMatrix; 
        }

        public double[] HelperSolve(double[][] luMatrix, double[] b)
        {
            // assumes luMatrix and b are compatible (have same rows and cols)
            int n = luMatrix.Length;
            double[] x = new double[n];
            b.CopyTo(x, 0);

            // Forward substitution solves L y = b using the implicit unit diagonal, so no division
            // is needed here. b must already be ordered to match the perm of the decomposition.
            for (int i = 1; i < n; ++i)
            {
                double sum = x[i];
                for (int j = 0; j < i; ++j)
                    sum -= luMatrix[i][j] * x[j];
                x[i] = sum;
            }

            // The last unknown has nothing to its right, so it is only divided by its pivot before
            // back substitution moves upward.
            x[n - 1] /= luMatrix[n - 1][n - 1];

            for (int i = n - 2; i >= 0; --i)
            {
                double sum = x[i];
                for (int j = i + 1; j < n; ++j)
                    sum -= luMatrix[i][j] * x[j];
                x[i] = sum / luMatrix[i][i];
            }
            return x;
        }

        public double[][] MatrixInverse(double[][] matrix)
        {
            // assumes determinant is not 0, i.e. matrix is invertible.
            int n = matrix.Length;
            // This copy is used only for its shape; each entry is overwritten column by column
            // below.
            double[][] result = MatrixDuplicate(matrix);

            // The sign in toggle does not affect the inverse, so it is discarded. A singular
            // decomposition becomes an exception.
            double[][] lum = MatrixDecompose(matrix, out int[] perm, out int _);
            if (lum == null)
                throw new Exception("Unable to compute inverse");

            double[] b = new double[n];
            for (int i = 0; i < n; ++i)
            {
                for (int j = 0; j < n; ++j)
                {
                    // For column i, b is the i-th unit vector in permuted order: b[j] is 1 where
                    // perm[j] equals i. For example, perm = {1,0} and i = 0 give b = {0,1}.
                    if (i == perm[j])
                        b[j] = 1.0;
                    else
                        b[j] = 0.0;
                }

                // Solving A x = e_i gives column i of the inverse, which is then stored as column
                // i of result.
                double[] x = HelperSolve(lum, b);

                for (int j = 0; j < n; ++j)
                    result[j][i] = x[j];
            }
            return result;

        }

        public double[][] GetRotMatrix(double radian, char rotationAxis)
        {
             double[][] result;
            // The angle is in radians and only the uppercase letters X, Y and Z are accepted; any
            // other character throws. With these sine signs, X at pi/2 applied through
            // MatrixProduct to (0,1,0) gives (0,0,-1).
            if (rotationAxis == 'X')
            {
                result = new double[][]
                {
                    new []{1.0, 0.0, 0.0},
                    new []{0.0, Math.Cos(radian), Math.Sin(radian)},
                    new []{0.0, -Math.Sin(radian), Math.Cos(radian)},
                };
            }
            else if (rotationAxis == 'Y')
            {
                result = new double[][]
                {
                    new []{Math.Cos(radian), 0.0, -Math.Sin(radian)},
                    new []{0.0, 1.0, 0.0},
                    new []{Math.Sin(radian), 0.0, Math.Cos(radian)},
                };
            }
            else if (rotationAxis == 'Z')
            {
                result = new double[][]
                {
                    new []{Math.Cos(radian), Math.Sin(radian), 0.0},
                    new []{-Math.Sin(radian), Math.Cos(radian), 0.0},
                    new []{0.0, 0.0, 1.0},
                };
            }
            else
            {
                throw new Exception("RotationAxis unknown");
            }

            return result;
        }

        public double[][] RoundValues(double[][] matrix, int decimals)
        {
            // Math.Round uses banker's rounding by default, so 2.5 with 0 decimals gives 2 and 3.5
            // gives 4. The column count comes from the first row.
            var result = MatrixDuplicate(matrix);
            for (int i = 0; i < matrix.Length; i++)
                for (int j = 0; j < matrix[0].Length; j++)
                    result[i][j] = Math.Round(matrix[i][j], decimals);
            return result;
        }

        public double[] RoundValues(double[] vector, int decimals)
        {
            // The vector is copied first and then rounded in place, so the caller's vector keeps
            // its values.
            var result = MatrixDuplicate(vector);
            for (int i = 0; i < vector.Length; i++)
                result[i] = Math.Round(result[i], decimals);

            return result;
        }
    }
}
