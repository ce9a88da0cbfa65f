/*
 * Error codes with explicit values: None is zero, Undefined sits below it at -1, and the rest run
 * from 1 to 7.
 */
namespace BravoMex.PV.Models.Enums
{
    public enum ApiResponseErrorCode
    {
        Undefined = -1,
        None = 0,
        DuplicateEntry = 1,
        NotFound = 2,
        Unauthorized = 3,
        InvalidParameter =4,
        InvalidDatabaseEntry = 5,
        DatabaseSubModelIsMissing = 6,
        DatabaseSubModelIsUsed = 7
    }
}
