/*
 * Builds the list of devices offered for the model's location, sorted by name, plus a header made
 * of a plural resource label and the location name. Choosing a device sends a new
 * SecurityDeviceViewModel of the same DeviceType through the messenger on PrivateViewId. Carrier_c
 * and Ground_c entries are disabled after one add. They also start disabled when
 * Model.DynamicClippingElementIsAlreadyUsed is set. In design mode the constructor returns early,
 * so SecurityDevices and Header stay null there.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Cable;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
	public class SecurityDeviceSelectionViewModel : AlsavexViewModelBaseWithModel<SecurityDeviceSelectionModel>
	{
		private readonly HelpController.HelpController _helpController;
		private readonly PlanElementTypeHelper _planElementTypeHelper;
		private readonly ObservableCollection<SecurityDeviceViewModel> _securityDevices;
		private readonly string _header;

		public SecurityDeviceSelectionViewModel() : base(PublicViewId.SecurityDeviceSelectionWindow)
		{
			if (IsInDesignMode)
			{
				return;
			}

			// The helper must exist before GetSchaltzeichenViewModels runs, because that method
			// reads the cable elements through it.
			_planElementTypeHelper = new PlanElementTypeHelper();
			_helpController = new HelpController.HelpController();
			IEnumerable<SecurityDeviceViewModel> securityDevices = GetSchaltzeichenViewModels();
			_securityDevices = new ObservableCollection<SecurityDeviceViewModel>(securityDevices);
			string locationName = new SecurityDeviceTemplateLocationHelper().GetName(Model.Location);
			_header = Resources.RS_Schaltzeichen_plural + " " + locationName;
		}

		#region Public
		public ObservableCollection<SecurityDeviceViewModel> SecurityDevices
		{
			get { return _securityDevices; }
		}

		public string Header
		{
			get { return _header; }
		}

	    public ICommand AddSecurityDevice
	    {
	        // Each access creates a new RelayCommand without a CanExecute predicate, so
	        // OnAddSecurityDevice does the null and CanSelect checks itself.
	        get { return new RelayCommand<SecurityDeviceViewModel>(OnAddSecurityDevice); }
	    }

	    public ICommand ShowHelp
	    {
	        get { return new RelayCommand(OnShowHelp); }
	    }
        #endregion

        #region Private
        private void OnAddSecurityDevice(SecurityDeviceViewModel schaltzeichen)
	    {
	        if (schaltzeichen == null)
	        {
	            return;
	        }

	        if (!schaltzeichen.CanSelect)
	        {
	            return;
	        }

	        // A new view model is sent, not the list entry, so the CanSelect change below stays on
	        // the list entry only.
	        MessengerInstance.Send(new ModelMessage<SecurityDeviceViewModel>(new SecurityDeviceViewModel(schaltzeichen.DeviceType)), PrivateViewId);

	        PlanElementType type = schaltzeichen.DeviceType;
	        // Only Carrier_c and Ground_c are disabled after being added. Every other type stays
	        // selectable and can be added any number of times.
	        switch (type)
	        {
	            case PlanElementType.Carrier_c:
	            case PlanElementType.Ground_c:
	                schaltzeichen.CanSelect = false;
	                break;
	        }
	    }

	    private void OnShowHelp()
	    {
	        _helpController.ShowHelp(HelpIDs.CablesSafetyDevices);
	    }

	    private IEnumerable<SecurityDeviceViewModel> GetSchaltzeichenViewModels()
		{
			IEnumerable<PlanElementType> cableElements = _planElementTypeHelper.GetCableElements(Model.Location);
			List<SecurityDeviceViewModel> viewModels = new List<SecurityDeviceViewModel>();
			foreach (PlanElementType planElementType in cableElements)
			{
				SecurityDeviceViewModel viewModel = new SecurityDeviceViewModel(planElementType);

				// These two types start unselectable when the model reports the dynamic clipping
				// element as already used. Every other type keeps its default CanSelect.
				switch (viewModel.DeviceType)
				{
					case PlanElementType.Carrier_c:
					case PlanElementType.Ground_c:
						viewModel.CanSelect = !Model.DynamicClippingElementIsAlreadyUsed;
						break;
				}

				viewModels.Add(viewModel);
			}

			// OrderBy is lazy, and the constructor runs it once when it copies the result into the
			// ObservableCollection.
			return viewModels.OrderBy(x => x.Name);
		}
        #endregion
	}
}
