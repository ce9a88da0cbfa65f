/*
 * Each call returns a newly generated Guid boxed as an object.
 */
namespace BravoMex.Infrastructure.Messenger.Tokens
{
    public static class Token {
        public static System.Object CreateNew() { return System.Guid.NewGuid(); }
    }
}
