/*
 * Lets the user pick one of the program's GUI languages from a list and applies it on
 * confirmation. The list shows each language by name and starts with the current one selected. OK,
 * Enter and a double click all end in Accept.
 */
namespace BravoMex.PV.Main.ProgramManagement
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using BravoMex.Infrastructure.Common.Interfaces;

    /// <summary>
    /// Asks for the program language on the first start; OK applies the chosen language.
    /// </summary>
    public class LanguageDialog : Form
    {
        private readonly IProgramLanguage _programLanguage;
        private readonly ListBox _languages;

        public LanguageDialog(IProgramLanguage programLanguage)
        {
            _programLanguage = programLanguage;

            Text = "Language / Sprache";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(280, 200);

            // Items are the ILanguage objects themselves; DisplayMember only picks the text shown,
            // so SelectedItem returns the language object.
            _languages = new ListBox { Dock = DockStyle.Fill, DisplayMember = nameof(ILanguage.LanguageName) };
            foreach (var language in programLanguage.GuiLanguages)
            {
                _languages.Items.Add(language);
            }
            // The current language is preselected, else the first one.
            _languages.SelectedItem = programLanguage.GuiLanguages.FirstOrDefault(l => l.LanguageTag == programLanguage.CurrentGuiLanguageTag)
                                      ?? programLanguage.GuiLanguages.FirstOrDefault();
            _languages.DoubleClick += (sender, e) => Accept();

            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (sender, e) => Accept();
            // AcceptButton makes Enter click OK, so Enter also applies the selection.
            AcceptButton = ok;

            Controls.Add(_languages);
            Controls.Add(ok);
        }

        private void Accept()
        {
            // With no selection, for example from an empty language list, no language is applied,
            // but the dialog still ends with OK.
            if (_languages.SelectedItem is ILanguage language)
            {
                _programLanguage.ApplyNewLanguage(language.LanguageTag);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
