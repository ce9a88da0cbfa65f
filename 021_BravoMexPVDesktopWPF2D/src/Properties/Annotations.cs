using System;

namespace BravoMex.PV.Desktop.WPF2D.Properties
{
    /// <summary>
    /// Bit flags: members combine with |, so each basic kind has its own bit (1, 2, 4).
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default is every kind at once: 1 | 2 | 4 = 7.
        /// </summary>
        Default = Access | Assign | Instantiated,

        /// <summary>Only entity marked with attribute considered used.</summary>
        Access = 1,
        /// <summary>Indicates implicit assignment to a member.</summary>
        Assign = 2,
        /// <summary>Indicates implicit instantiation of a type.</summary>
        Instantiated = 4,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }
    /// <summary>
    /// Also bit flags; WithMembers is Itself | Members = 1 | 2 = 3.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default is Itself (1), so only the marked element counts as used, not its members.
        /// </summary>
        Default = Itself,
        Itself = 1,
        /// <summary>Members of entity marked with attribute are considered used.</summary>
        Members = 2,
        /// <summary>Entity marked with attribute and all its members considered used.</summary>
        WithMembers = Itself | Members
    }

    /// <summary>
    /// Indicates that marked element could be <c>null</c> under some circumstances. 
    /// Useful for refactoring and for static analysis.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property |
        AttributeTargets.Field | AttributeTargets.Event |
        AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate | AttributeTargets.GenericParameter)]
    public sealed class CanBeNullAttribute : Attribute
    {
    }

    /// <summary>
    /// Indicates that marked element could never be <c>null</c>. 
    /// Useful for refactoring and for static analysis.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event |
        AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate | AttributeTargets.GenericParameter)]
    public sealed class NotNullAttribute : Attribute
    {
    }

    /// <summary>
    /// Indicates that marked element should be collection whose elements could never be <c>null</c>. 
    /// Useful for refactoring and for static analysis.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field |
        AttributeTargets.Parameter | AttributeTargets.Delegate)]
    public sealed class ItemNotNullAttribute : Attribute
    {
    }

    /// <summary>
    /// Indicates that marked element should be collection whose elements could be <c>null</c>. 
    /// Useful for refactoring and for static analysis.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field |
        AttributeTargets.Parameter | AttributeTargets.Delegate)]
    public sealed class ItemCanBeNullAttribute : Attribute
    {
    }

    /// <summary>
    /// Indicates that the value of marked element should be localized or not. 
    /// Example: <code>[LocalizationRequiredAttribute(true)] class Foo { string str = "my string"; // Warning: Localizable string }</code>
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        private readonly bool _required;

        /// <summary>
        /// Without an argument, localization is treated as required (true).
        /// </summary>
        public LocalizationRequiredAttribute() : this(true)
        { }

        public LocalizationRequiredAttribute(bool required)
        {
            _required = required;
        }

        public bool Required
        {
            get { return _required; }
        }
    }

    /// <summary>
    /// Indicates that the marked member builds a string from a format pattern and arguments.
    /// The named parameter holds the format string.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Delegate)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        private readonly string _formatParameterName;

        /// <summary>
        /// Stores the name of the parameter, not the format string itself; it is only read back
        /// through FormatParameterName.
        /// </summary>
        public StringFormatMethodAttribute([NotNull]string formatParameterName)
        {
            _formatParameterName = formatParameterName;
        }

        [NotNull]
        public string FormatParameterName
        {
            get { return _formatParameterName; }
        }

    }

    /// <summary>
    /// AllowMultiple lets one element carry several value provider names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true)]
    public sealed class ValueProviderAttribute : Attribute
    {
        private readonly string _name;

        public ValueProviderAttribute([NotNull] string name)
        {
            _name = name;
        }

        [NotNull]
        public string Name
        {
            get { return _name; }
        }
    }

    /// <summary>
    /// Indicates that the function argument should be string literal and match some function parameter
    /// Useful for checkers of parameter names
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
        public InvokerParameterNameAttribute()
        {
        }
    }

    /// <summary>
    /// Indicates that method is contained own PropertyChanged signature via
    /// INotifyPropertyChanged interface
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        private readonly string _parameterName;

        /// <summary>
        /// This form leaves _parameterName null, which is why ParameterName is marked CanBeNull.
        /// </summary>
        public NotifyPropertyChangedInvocatorAttribute()
        {
        }

        public NotifyPropertyChangedInvocatorAttribute([NotNull] string parameterName)
        {
            _parameterName = parameterName;
        }

        [CanBeNull]
        public string ParameterName
        {
            get { return _parameterName; }
        }
    }

    /// <summary>
    /// Describes the dependency between the input and the output of the annotated method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContractAnnotationAttribute : Attribute
    {
        /// <summary>
        /// Both fields are set only in the constructor and never change afterwards.
        /// </summary>
        private readonly string _contract;
        private readonly bool _forceFullStates;

        /// <summary>
        /// Short form that passes false for forceFullStates.
        /// </summary>
        public ContractAnnotationAttribute([NotNull] string contract)
            : this(contract, false)
        { }

        public ContractAnnotationAttribute([NotNull] string contract, bool forceFullStates)
        {
            _contract = contract;
            _forceFullStates = forceFullStates;
        }

        [NotNull]
        public string Contract
        {
            get { return _contract; }
        }

        public bool ForceFullStates
        {
            get { return _forceFullStates; }
        }
    }

    /// <summary>
    /// Indicates that values of the marked type should not be compared with the equality operators.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    public sealed class CannotApplyEqualityOperatorAttribute : Attribute
    {
    }

    /// <summary>
    /// Indicates that types marked with the annotated attribute must derive from the given base type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [BaseTypeRequiredAttribute(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        private readonly Type _baseType;

        /// <summary>
        /// The class is marked with itself over typeof(Attribute), so any type it is applied to
        /// must derive from Attribute.
        /// </summary>
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
            _baseType = baseType;
        }

        [NotNull]
        public Type BaseType
        {
            get { return _baseType; }
        }
    }

    /// <summary>
    /// Indicates that the marked symbol is used implicitly and should not be reported as unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        private readonly ImplicitUseKindFlags _useKindFlags;
        private readonly ImplicitUseTargetFlags _targetFlags;

        /// <summary>
        /// Uses both defaults: all kinds (7) applied to the marked element itself (1).
        /// </summary>
        public UsedImplicitlyAttribute()
            : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default)
        { }

        /// <summary>
        /// Each one-argument overload fills the other flag set with its Default.
        /// </summary>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
            : this(useKindFlags, ImplicitUseTargetFlags.Default)
        { }

        public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
            : this(ImplicitUseKindFlags.Default, targetFlags)
        { }

        /// <summary>
        /// The flags are stored as given; no combination is checked or rejected.
        /// </summary>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            _useKindFlags = useKindFlags;
            _targetFlags = targetFlags;
        }

        public ImplicitUseKindFlags UseKindFlags { get { return _useKindFlags; } }

        public ImplicitUseTargetFlags TargetFlags { get { return _targetFlags; } }
    }
}
