using System;

namespace BravoMex.PV.Main.MVVM.Helper
{
    public class ColumnDescriptor
    {
        public ColumnDescriptor()
        {
            // NaN means no fixed width; a NaN Width in WPF sizes the element to its content.
            Width = Double.NaN;
            ColumnType = ColumnType.Normal;
        }

        public string HeaderText
        {
            get;
            set;
        }
        public string DisplayMember
        {
            get;
            set;
        }
        public ColumnType ColumnType
        {
            get;
            set;
        }
        public double Width
        {
            get;
            set;
        }

        /// <summary>
        /// These flags are derived from ColumnType, so at most one of them is true, and none is for
        /// Normal.
        /// </summary>
        public bool IsCheckBox
        {
            get => ColumnType == ColumnType.Checkbox;
        }
        public bool IsImage
        {
            get => ColumnType == ColumnType.Image;
        }
        public bool IsFavorite
        {
            get => ColumnType == ColumnType.Favorite;
        }
    }
}
