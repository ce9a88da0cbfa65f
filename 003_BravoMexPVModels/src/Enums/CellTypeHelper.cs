/*
 * Converts between the CellType enum, the CellTypes enum from PVModulEnums and integer IDs.
 * ConvertCellType bridges the two enums, and GetCellTypesId builds on it.
 * GetIntForCellTypesForPhotoplan gives a second, differently numbered integer mapping, and
 * MapCellTypePosition turns an integer position back into a CellType.
 */
using System;
using static BravoMex.Infrastructure.Shared.PVModulEnums;

namespace BravoMex.PV.Models.Enums
{
    public static class CellTypeHelper
    {
        /// <summary>
        /// Four known types and any unknown value all map to 0 here, so a 0 can't be traced back to
        /// one cell type. Codes 1 to 8 match GetCellTypesId.
        /// </summary>
        [Obsolete]
        public static int GetIntForCellTypesForPhotoplan(CellTypes cellTypes)
        {
            switch (cellTypes)
            {
                case CellTypes.PolySi:
                    return 1;
                case CellTypes.AmorphSi:
                    return 2;
                case CellTypes.Other:
                    return 3;
                case CellTypes.EFG:
                    return 4;
                case CellTypes.Apex:
                    return 5;
                case CellTypes.Ribbon:
                    return 6;
                case CellTypes.HIT:
                    return 7;
                case CellTypes.CIS:
                    return 8;
                case CellTypes.MonoSi:
                case CellTypes.CdTe:
                case CellTypes.TripleASi:
                case CellTypes.MicroSi:
                    return 0;
                default:
                    return 0;
            }
        }

        [Obsolete]
        public static int GetCellTypesId(CellType cellType)
        {
            // ConvertCellType throws for any CellType it has no case for, so this method can throw
            // before it reaches its own default.
            var cellTypes = ConvertCellType(cellType);
            switch (cellTypes)
            {
                // Unlike the Photoplan mapping, each CellTypes value here gets its own ID from 0
                // to 11. The default 0 is shared with MonoSi.
                case CellTypes.MonoSi:
                    return 0;
                case CellTypes.PolySi:
                    return 1;
                case CellTypes.AmorphSi:
                    return 2;
                case CellTypes.Other:
                    return 3;
                case CellTypes.EFG:
                    return 4;
                case CellTypes.Apex:
                    return 5;
                case CellTypes.Ribbon:
                    return 6;
                case CellTypes.HIT:
                    return 7;
                case CellTypes.CIS:
                    return 8;
                case CellTypes.CdTe:
                    return 9;
                case CellTypes.TripleASi:
                    return 10;
                case CellTypes.MicroSi:
                    return 11;
                default:
                    return 0;
            }
        }

        [Obsolete]
        public static CellTypes ConvertCellType(CellType cellType)
        {
            switch (cellType)
            {
                case CellType.mono:
                    return CellTypes.MonoSi;
                case CellType.poly:
                    return CellTypes.PolySi;
                case CellType.amorph:
                    return CellTypes.AmorphSi;
                case CellType.EFG:
                    return CellTypes.EFG;
                case CellType.Apex:
                    return CellTypes.Apex;
                case CellType.ribbon:
                    return CellTypes.Ribbon;
                case CellType.HIT:
                    return CellTypes.HIT;
                case CellType.CIS:
                    return CellTypes.CIS;
                case CellType.CdTe:
                    return CellTypes.CdTe;
                case CellType.tripleASi:
                    return CellTypes.TripleASi;
                case CellType.micro:
                    return CellTypes.MicroSi;
                case CellType.others:
                    return CellTypes.Other;
                default:
                    throw new ArgumentOutOfRangeException(nameof(cellType), cellType, null);
            }
        }

        /// <summary>
        /// Position 11 is handled before parsing and always returns others; every other position
        /// goes through Enum.Parse on its decimal string.
        /// </summary>
        public static CellType MapCellTypePosition(int cellTypePosition)
        {
            if (cellTypePosition == 11)
            {
                return CellType.others;
            }
            // Enum.Parse accepts a numeric string and returns that underlying value even when no
            // CellType member has it, so a position such as 42 gives an undefined CellType instead
            // of an exception.
            return (CellType)Enum.Parse(typeof(CellType), cellTypePosition.ToString());
        }
    }
}
