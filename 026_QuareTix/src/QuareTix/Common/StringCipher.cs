namespace QuareTix.Common
{
    /// <summary>
    /// Stand-in for the program's string cipher, which is not here: it decrypts nothing and gives
    /// back the text it is given.
    /// </summary>
    public static class StringCipher
    {
        public static string Decrypt(string cipherText)
        {
            return cipherText;
        }
    }
}
