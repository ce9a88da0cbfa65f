/*
 * Four kinds of list column: plain, checkbox, image and favorite.
 */
namespace BravoMex.PV.Main.MVVM.Helper
{
    public enum ColumnType
    {
        Normal,
        Checkbox,
        Image,
        Favorite
    }
}
