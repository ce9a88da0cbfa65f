/*
 * Pairs an error message with its ErrorType; the constructor sets both, and the public setters let
 * either change later.
 */
namespace BravoMex.PV.Models.OldModels
{
    public class Error
    {
        private string _teststringdummy;
        private ErrorType _errortyp;

        public string ErrorText { get => _teststringdummy; set => _teststringdummy = value; }
        public ErrorType Typ { get => _errortyp; set => _errortyp = value; }

        public Error(string aErrorText, ErrorType aTyp)
        {
            ErrorText = aErrorText;
            Typ = aTyp;
        }
    }
}
