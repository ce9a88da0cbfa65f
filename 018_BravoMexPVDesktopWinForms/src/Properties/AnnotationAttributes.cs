/*
 * Enums for annotation options; three of them are bit flags meant to be combined with bitwise OR.
 */
using System;

namespace BravoMex.PV.Desktop.WinForms.Annotations {
    public enum AssertionConditionType {
        IS_TRUE,
        IS_FALSE,
        IS_NULL,
        IS_NOT_NULL
    }

    [Flags]
    public enum CollectionAccessType {
        /// <summary>
        /// Implicit values are None 0, Read 1, ModifyExistingContent 2.
        /// </summary>
        None,
        Read,
        ModifyExistingContent,
        /// <summary>
        /// ModifyExistingContent 2 OR 4 gives 6.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4
    }

    [Flags]
    public enum ImplicitUseKindFlags {
        /// <summary>
        /// Default 7 is Access 1 OR Assign 2 OR InstantiatedWithFixedConstructorSignature 4,
        /// excluding 8.
        /// </summary>
        Default = 7,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }

    [Flags]
    public enum ImplicitUseTargetFlags {
        /// <summary>
        /// Default is Itself, so both equal 1.
        /// </summary>
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }
}
