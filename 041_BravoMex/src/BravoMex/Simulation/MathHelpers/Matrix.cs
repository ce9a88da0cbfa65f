/*
 * Supplies dense linear algebra on jagged double[][] arrays: creation, products, comparison,
 * copying, rounding and axis rotation matrices. Inversion runs through MatrixDecompose, which
 * yields a combined LU form with a row permutation, and HelperSolve, which solves one right-hand
 * side against that form. MatrixInverse calls HelperSolve once per column. The class holds no
 * fields, so each call works only on its arguments.
 */
using System;
using System.Threading.Tasks;

namespace BravoMex.Simulation.MathHelpers
{
    public class Matrix
    {
        /// <summary>
        /// Each row is allocated separately and starts at zero, which the accumulating
        /// MatrixProduct relies on.
        /// </summary>
        public double[][] MatrixCreate(int rows, int cols)
        {
            double[][] result = new double[rows][];
            for (int i = 0; i < rows; ++i)
                result[i] = new double[cols];
            return result;
        }

        public double[] MatrixCreate(int rows)
        {
            double[] result = new double[rows];
            return result;
        }

        public double[][] MatrixIdentity(int n)
        {
            double[][] result = MatrixCreate(n, n);
            for (int i = 0; i < n; ++i)
                result[i][i] = 1.0;

            return result;
        }

        /// <summary>
        /// A fixed seed gives the same matrix each time. Entries lie in [minVal, maxVal) because
        /// NextDouble returns values in [0, 1).
        /// </summary>
        public double[][] MatrixRandom(int rows, int cols, double minVal, double maxVal, int seed)
        {
            Random random = new Random(seed);
            double[][] result = MatrixCreate(rows, cols);
            for (int i = 0; i < rows; ++i)
            {
                for (int j = 0; j < cols; ++j)
                {
                    result[i][j] = (maxVal - minVal) * random.NextDouble() + minVal;
                }
            }
            return result;
        }

        /// <summary>
        /// Rows of the result are computed in parallel. Each iteration writes only its own row i
        /// and only reads matA and matB, so iterations share no written state. Mismatched inner
        /// dimensions throw an Exception whose message is the string NaN.
        /// </summary>
        public double[][] MatrixProductParallel(double[][] matA, double[][] matB)
        {
            var aColumns = matA[0].Length;
            int bRows = matB.Length;
            if (aColumns != bRows)
            {
                throw new Exception(nameof(double.NaN));
            }

            int resultingRows = matA.Length;
            var bColumns = matB[0].Length;
            double[][] result = MatrixCreate(resultingRows, bColumns);

            _ = Parallel.For(0, resultingRows,
                i =>
                {
                    for (int j = 0; j < bColumns; ++j)
                    {
                        double sum = 0.0;
                        for (int k = 0; k < aColumns; ++k)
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
            int aRows = matrixA.Length;
            int aCols = matrixA[0].Length;
            int bRows = matrixB.Length;
            int bCols = matrixB[0].Length;
            if (aCols != bRows)
            {
                throw new Exception(nameof(double.NaN));
            }

            double[][] result = MatrixCreate(aRows, bCols);

            for (int i = 0; i < aRows; ++i) // each row of A    
            {
                for (int j = 0; j < bCols; ++j) // each col of B
                {
                    for (int k = 0; k < aCols; ++k) // could use k < bRows
                    {
                        // Accumulates into the zero-filled result. For example, a 2x3 times a 3x4
                        // gives a 2x4 with three products summed per entry.
                        result[i][j] += matrixA[i][k] * matrixB[k][j];
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Matrix-vector product in which b.Length sets how many columns of each row take part.
        /// </summary>
        public double[] MatrixProduct(double[][] a, double[] b)
        {
            double[] outVal = new double[a.Length];
            for (int i = 0; i < a.GetLength(0); i++)
            {
                outVal[i] = 0.0;
                for (int j = 0; j < b.Length; j++)
                {
                    outVal[i] += a[i][j] * b[j];
                }
            }
            return outVal;
        }

        /// <summary>
        /// Returns false at the first entry that differs by more than epsilon. The column count
        /// comes from the first row of matrixB.
        /// </summary>
        public bool MatricesAreEqual(double[][] matrixA, double[][] matrixB, double epsilon)
        {
            int aRows = matrixA.Length;
            int aCols = matrixB[0].Length;
            for (int i = 0; i < aRows; ++i)
                for (int j = 0; j < aCols; ++j)
                    if (Math.Abs(matrixA[i][j] - matrixB[i][j]) > epsilon)
                        return false;
            return true;
        }

        /// <summary>
        /// Deep copy with new row arrays, so changing the copy leaves the source rows untouched.
        /// Every row gets matrix[0].Length columns.
        /// </summary>
        public double[][] MatrixDuplicate(double[][] matrix)
        {
            double[][] result = MatrixCreate(matrix.Length, matrix[0].Length);
            for (int i = 0; i < matrix.Length; ++i)
                for (int j = 0; j < matrix[i].Length; ++j)
                    result[i][j] = matrix[i][j];
            return result;
        }

        public double[] MatrixDuplicate(double[] vector)
        {
            double[] result = MatrixCreate(vector.Length);
            for (int i = 0; i < vector.Length; ++i)
                result[i] = vector[i];
            return result;
        }

        /// <summary>
        /// Doolittle LU decomposition with partial pivoting on a copy. Afterwards the multipliers
        /// of L, whose unit diagonal is not stored, sit below the diagonal, and U sits on and above
        /// it. perm[k] is the original row now at position k, and toggle flips on each swap, so it
        /// gives the sign of the determinant. Example: {{0,1},{2,3}} swaps rows (perm {1,0}, toggle
        /// -1) and returns {{2,3},{0,1}}.
        /// </summary>
        public double[][] MatrixDecompose(double[][] matrix, out int[] perm, out int toggle)
        {
            int n = matrix.Length; 
            double[][] result = MatrixDuplicate(matrix);
            perm = new int[n];
            for (int i = 0; i < n; ++i) { perm[i] = i; }

            toggle = 1;

            for (int j = 0; j < n; ++j)
            {
                // Picks the row with the largest absolute value in column j at or below the
                // diagonal, which keeps every multiplier at most 1 in magnitude.
                double colMax = Math.Abs(result[j][j]);
                int pRow = j;
                for (int i = j + 1; i < n; ++i)
                {
                    if (Math.Abs(result[i][j]) > colMax)
                    {
                        colMax = Math.Abs(result[i][j]);
                        pRow = i;
                    }
                }
                if (pRow != j)
                {
                    double[] rowPtr = result[pRow];
                    result[pRow] = result[j];
                    result[j] = rowPtr;

                    int tmp = perm[pRow];
                    perm[pRow] = perm[j];
                    perm[j] = tmp;

                    toggle = -toggle;
                }
                // A pivot this small is treated as singular and null is returned. The last pivot,
                // result[n-1][n-1], is checked here as well.
                if (Math.Abs(result[j][j]) < 1.0E-20)
                    return null;

                for (int i = j + 1; i < n; ++i)
                {
                    // Stores the multiplier in place of the eliminated entry, then subtracts its
                    // multiple of the pivot row from the rest of row i.
                    result[i][j] /= result[j][j];
                    for (int k = j + 1; k < n; ++k)
                        result[i][k] -= result[i][j] * result[j][k];
                }

            } 
            return result;
        } 

        /// <summary>
        /// Expects luMatrix from MatrixDecompose and b already reordered to match perm. Forward
        /// substitution needs no division because L has a unit diagonal, and back substitution then
        /// divides by U's diagonal.
        /// </summary>
        public double[] HelperSolve(double[][] luMatrix, double[] b)
        {
            int n = luMatrix.Length;
            double[] x = new double[n];
            b.CopyTo(x, 0);

            for (int i = 1; i < n; ++i)
            {
                double sum = x[i];
                for (int j = 0; j < i; ++j)
                    sum -= luMatrix[i][j] * x[j];
                x[i] = sum;
            }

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
            int n = matrix.Length;
            // The copy only gives the result its shape, since every entry is overwritten column by
            // column.
            double[][] result = MatrixDuplicate(matrix);

            double[][] lum = MatrixDecompose(matrix, out int[] perm, out int _);
            if (lum == null)
                throw new Exception("Unable to compute inverse");
            double[] b = new double[n];
            // Column i of the inverse solves A*x = e_i. b is e_i reordered by perm, so b[j] is 1
            // where perm[j] equals i. With {{0,1},{2,3}}, column 0 uses b {0,1} and yields {-1.5,
            // 1}.
            for (int i = 0; i < n; ++i)
            {
                double[] x;
                for (int j = 0; j < n; ++j)
                {
                    if (i == perm[j])
                        b[j] = 1.0;
                    else
                        b[j] = 0.0;
                }

                x = HelperSolve(lum, b);

                for (int j = 0; j < n; ++j)
                    result[j][i] = x[j];
            }
            return result;
        } 

        /// <summary>
        /// Each matrix is the transpose of the usual counterclockwise rotation about that axis, so
        /// multiplying a vector by it expresses the vector in a frame turned by radian. Only the
        /// upper-case letters X, Y and Z are accepted, and any other character throws.
        /// </summary>
        public double[][] GetRotMatrix(double radian, char rotationAxis)
        {
            double[][] m_rotVar0;
            if (rotationAxis == 'X')
            {
                m_rotVar0 = new double[][] {new double[]{1, 0, 0},
                                            new double[]{0, Math.Cos(radian), Math.Sin(radian)},
                                            new double[]{ 0 ,-Math.Sin(radian), Math.Cos(radian)} };
            }
            else if (rotationAxis == 'Y')
            {
                m_rotVar0 = new double[][]{ new double[]{ Math.Cos(radian), 0, -Math.Sin(radian)},
                                            new double[]{0, 1, 0},
                                            new double[]{ Math.Sin(radian), 0, Math.Cos(radian) } };

            }
            else if (rotationAxis == 'Z')
            {
                m_rotVar0 = new double[][] { new double[]{Math.Cos(radian), Math.Sin(radian), 0},
                                             new double[]{-Math.Sin(radian), Math.Cos(radian), 0},
                                             new double[] { 0, 0, 1 } };
            }
            else
            {
                throw new Exception("No turning axis given!");
            }
            return m_rotVar0;
        }

        /// <summary>
        /// Rounds a copy with Math.Round's default to-even midpoint rule, so 2.5 at zero decimals
        /// becomes 2, and the source matrix stays unchanged. Every row is read up to
        /// matrix[0].Length columns.
        /// </summary>
        public double[][] RoundValues(double[][] matrix, int decimals)
        {
            double[][] retVal = MatrixDuplicate(matrix);

            for (int i = 0; i < matrix.Length; i++)
            {
                for (int j = 0; j < matrix[0].Length; j++)
                {
                    retVal[i][j] = Math.Round(matrix[i][j], decimals);
                }
            }
            return retVal;
        }

        public double[] RoundValues(double[] vector, int decimals)
        {
            double[] retVal = MatrixDuplicate(vector);

            for (int i = 0; i < vector.Length; i++)
            {
                retVal[i] = Math.Round(retVal[i], decimals);
            }
            return retVal;
        }
    } 
}
