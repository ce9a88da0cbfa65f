// Stand-in for the licence component Cp (QuareTix.Lm): its licence server can't be had, so it
// registers nobody, reports no trial time and always refuses. Nothing passes it.
namespace QuareTix.Lm
{
    public class Cp
    {
        private readonly CpConfiguration _configuration;

        public Cp(CpConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>Not registered, no trial time left.</summary>
        public LicenseValues ValidateSilent()
        {
            return new LicenseValues();
        }

        /// <summary>Nothing to validate against: the state stays unregistered.</summary>
        public void Validate()
        {
        }

        /// <summary>No registration dialog: the state stays unregistered.</summary>
        public void ValidateWithGui()
        {
        }

        /// <summary>No registration form: nobody can register.</summary>
        public void ShowRegistrationForm()
        {
        }

        public void UnRegister(bool showGui)
        {
        }
    }
}
