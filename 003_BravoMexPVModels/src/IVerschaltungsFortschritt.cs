/*
 * Contract with step-start calls and a labelling call, all returning bool, plus Close;
 * stringLengthVariation defaults to -999 when it is omitted.
 */
namespace BravoMex.PV.Models
{
    public interface IVerschaltungsFortschritt
    {
        bool BeginFourthStep();
        void Close();
        bool BeginSecondStep();
        bool SetLabelMethod(int wrAnzahl, int wrMax, int Value, int max, int found, string inverterName, string filterText, int stringLengthVariation = -999);
    }
}
