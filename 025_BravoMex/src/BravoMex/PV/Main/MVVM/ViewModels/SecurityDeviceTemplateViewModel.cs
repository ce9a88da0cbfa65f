/*
 * Lets the user pick, create, edit and delete security device templates held in the dictionary
 * from ProgramManagement.Ini. They are shown in an observable collection sorted by name. On
 * opening, the first template whose Location matches the model's location is preselected,
 * otherwise the first by name. CanSelectSecurityDeviceTemplate is true only while the selected
 * template's location matches. Editing shows a modal edit view and listens for a saved message
 * until it closes. A save replaces the template by Id in both the dictionary and the collection,
 * then writes the Ini. Selecting closes the window and sends the chosen template's SecurityDevices
 * on PrivateViewId.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class SecurityDeviceTemplateViewModel : AlsavexViewModelBaseWithModel<SecurityDeviceTemplateModel>
    {
        private SecurityDeviceTemplate _securityDeviceTemplate;
        private bool _canSelectSecurityDeviceTemplate;
        private readonly Dictionary<Guid, SecurityDeviceTemplate> _dictSecurityDeviceTemplates;
        private readonly ObservableCollection<SecurityDeviceTemplate> _securityDeviceTemplates;

        public SecurityDeviceTemplateViewModel() : base(PublicViewId.SecurityDeviceTemplateWindow)
        {
            if (IsInDesignMode)
            {
                return;
            }

            // The dictionary is a reference to the Ini's own data, so adds and removes here change
            // the data that Ini.Save writes.
            _dictSecurityDeviceTemplates = ProgramManagement.ProgramManagement.Ini.Schaltplan.Data.SecurityDeviceTemplates;
            List<SecurityDeviceTemplate> securityDeviceTemplates = _dictSecurityDeviceTemplates.Values.Select(x => x).OrderBy(x => x.Name).ToList();
            // Example: sorted templates A (other location) and B (matching location) select B.
            // With only A present, A is selected and CanSelectSecurityDeviceTemplate becomes
            // false.
            SecurityDeviceTemplate template = securityDeviceTemplates.FirstOrDefault(x => x.Location == Model.SecurityDeviceTemplateLocation);

            if (template != null)
            {
                // Assigning through the property, not the field, makes the setter compute
                // CanSelectSecurityDeviceTemplate for the initial choice.
                SecurityDeviceTemplate = template;
            }
            else
            {
                SecurityDeviceTemplate = securityDeviceTemplates.FirstOrDefault();
            }

            // The collection starts in name order, but templates saved later are appended at the
            // end, so the order is not kept afterwards.
            _securityDeviceTemplates = new ObservableCollection<SecurityDeviceTemplate>(securityDeviceTemplates);
        }

        #region Properties
        /// <summary>
        /// True wenn SecurityDeviceTemplate ausgewählt werden kann.
        /// </summary>
        public bool CanSelectSecurityDeviceTemplate
        {
            get { return _canSelectSecurityDeviceTemplate; }
            set { Set(ref _canSelectSecurityDeviceTemplate, value); }
        }

        public SecurityDeviceTemplate SecurityDeviceTemplate
        {
            get
            {
                return _securityDeviceTemplate;
            }

            set
            {
                // Set raises the change notification first; the selectable flag is then recomputed
                // for the new value.
                Set(ref _securityDeviceTemplate, value);

                if (value == null)
                {
                    CanSelectSecurityDeviceTemplate = false;
                    return;
                }

                // A template from another location can be shown and selected in the list, but it
                // cannot be confirmed.
                CanSelectSecurityDeviceTemplate = Model.SecurityDeviceTemplateLocation == value.Location;
            }
        }

        public ObservableCollection<SecurityDeviceTemplate> SecurityDeviceTemplates
        {
            get { return _securityDeviceTemplates; }
        }
        #endregion

        #region ICommand

        public ICommand SelectTemplateCommand
        {
            get { return new RelayCommand(OnSelectTemplateCommand); }
        }

        public ICommand CreateNewTemplateCommand
        {
            get { return new RelayCommand(OnCreateNewTemplateCommand); }
        }

        public ICommand EditTemplateCommand
        {
            get { return new RelayCommand<SecurityDeviceTemplate>(OnEditTemplateCommand); }
        }

        public ICommand DeleteTemplateCommand
        {
            get { return new RelayCommand<SecurityDeviceTemplate>(OnDeleteTemplateCommand); }
        }

        #endregion

        #region Private
        private void OnSelectTemplateCommand()
        {
            Window.Close();
            // The receiver gets the selected template's SecurityDevices list, sent on
            // PrivateViewId after the window closes.
            MessengerInstance.Send(new ModelMessage<List<SecurityDevice>>(SecurityDeviceTemplate.SecurityDevices), PrivateViewId);
        }

        private void OnCreateNewTemplateCommand()
        {
            // A new template gets a fresh Guid, the current UTC time and the model's location, so
            // it is confirmable once saved. It then goes through the same edit path as an existing
            // one.
            SecurityDeviceTemplate template = new SecurityDeviceTemplate();
            template.Id = Guid.NewGuid();
            template.LastUpdatedAt = DateTime.UtcNow;
            template.Location = Model.SecurityDeviceTemplateLocation;
            OnEditTemplateCommand(template);
        }

        private void OnEditTemplateCommand(SecurityDeviceTemplate template)
        {
            // Registering before the modal ShowDialog lets saves sent while the dialog is open
            // reach OnSecurityDeviceTemplateSaved. Unregister(this) afterwards removes every
            // registration of this instance.
            MessengerInstance.Register<ModelMessage<SecurityDeviceTemplate>>(this, OnSecurityDeviceTemplateSaved);
            // The request carries the edit view id, the template and this window's handle, and
            // returns the view to show.
            IView view = MessengerInstance.SendAndGetResponse(new GetViewFromViewProviderMessage<SecurityDeviceTemplate>(PublicViewId.SecurityDeviceTemplateEditWindow, template, Window.Handle));
            view.ShowDialog();
            MessengerInstance.Unregister(this);
        }

        private void OnDeleteTemplateCommand(SecurityDeviceTemplate template)
        {
            if (template == null)
            {
                return;
            }

            DeleteTemplate(template, true);
        }

        private void OnSecurityDeviceTemplateSaved(ModelMessage<SecurityDeviceTemplate> msg)
        {
            if (msg?.Model == null)
            {
                return;
            }

            // Acts as an upsert by Id: the indexer adds or overwrites the entry, and any
            // collection entry with the same Id is removed. The saved object is then appended, so
            // an edited template moves to the end of the list. It becomes the selection, which
            // recomputes the confirmable flag, and the Ini is saved.
            Guid id = msg.Model.Id;
            _dictSecurityDeviceTemplates[id] = msg.Model;
            SecurityDeviceTemplate template = SecurityDeviceTemplates.FirstOrDefault(x => x.Id == id);
            if (template != null)
            {
                SecurityDeviceTemplates.Remove(template);
            }

            SecurityDeviceTemplates.Add(msg.Model);
            SecurityDeviceTemplate = msg.Model;
            ProgramManagement.ProgramManagement.Ini.Save();
        }

        private void DeleteTemplate(SecurityDeviceTemplate template, bool needConfirm)
        {
            if (template == null)
            {
                return;
            }

            if (needConfirm)
            {
                string message;

                // An unnamed template gets the generic prompt; otherwise its name is formatted
                // into the question.
                if (string.IsNullOrEmpty(template.Name))
                {
                    message = Infrastructure.Resources.Properties.Resources.RS_WollenSieDieVorlageLoeschen;
                }
                else
                {
                    message = string.Format(Infrastructure.Resources.Properties.Resources.RS_WollenSieDieVorlage_0_Loeschen, template.Name);
                }

                DialogResult result = QuareTix.Common.Forms.Helper.AlsavexMessageBox.Show(message, Infrastructure.Resources.Properties.Resources.RS_VorlageLoeschen, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than Yes, including closing the box, leaves the template
                // untouched.
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }

            Guid id = template.Id;
            // The dictionary entry is removed before the collection lookup, so it goes even if the
            // collection has no entry with that Id.
            _dictSecurityDeviceTemplates.Remove(id);
            SecurityDeviceTemplate foundTemplate = SecurityDeviceTemplates.FirstOrDefault(x => x.Id == id);
            if (foundTemplate == null)
            {
                return;
            }

            SecurityDeviceTemplates.Remove(foundTemplate);
            // The first remaining template becomes selected whatever its location. If none remain,
            // the selection is null and the confirmable flag turns false.
            SecurityDeviceTemplate = SecurityDeviceTemplates.FirstOrDefault();
        }
        #endregion
    }
}
