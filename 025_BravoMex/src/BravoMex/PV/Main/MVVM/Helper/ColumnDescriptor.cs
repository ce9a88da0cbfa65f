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
        /// <summary>Shown in the list; hidden columns stay selectable in the column selection.</summary>
        public bool Visible
        {
            get;
            set;
        } = true;
        /// <summary>The column selection's check: null while the column is not offered.</summary>
        public bool? IsEnabled
        {
            get;
            set;
        } = true;
        /// <summary>The name stored in the settings: the property the column shows.</summary>
        public string Name
        {
            get => DisplayMember?.Substring(DisplayMember.LastIndexOf('.') + 1);
        }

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
