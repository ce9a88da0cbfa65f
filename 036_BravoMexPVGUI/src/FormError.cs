/*
 * Shows a crash dialog where the user chooses whether to send an error report, can describe what
 * happened, leave an e-mail address, choose to include the current project, view the report text,
 * open the privacy policy, and save the project first. The constructor builds the controls,
 * replaces the designer placeholder texts with resource captions, and hides the save-project group
 * when no presenter is given. Both text boxes treat their initial text as a watermark: entering
 * clears it, leaving an empty box restores it, and UserEnteredData turns a remaining watermark
 * into null. After the form closes, the caller reads Send and UserEnteredData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BravoMex.PV.GUI
{
    using QuareTix.Common.Forms;
    using QuareTix.PV.Main;
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.Main.ProgramManagement;

    /// <summary>
    /// Class FormError
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public class FormError : Form
    {
        #region Fields

        /// <summary>
        /// Watermark for the e-mail box, used by the Enter/Leave handlers and by UserEnteredData,
        /// so an address typed as exactly this word is reported as no address.
        /// </summary>
        private const string EMAIL_WATERMARK_TEXT = "E-Mail";
        private const string APOLOGY_SUFFIX = "";
        /// <summary>
        /// May be null, in which case the save-project group is hidden and the save handler does
        /// nothing.
        /// </summary>
        private readonly IMainPresenter _mainPresenter;
        private readonly string _exceptionReport;
        /// <summary>
        /// Stays false unless the send button is clicked, so closing by the title bar or by the
        /// do-not-send button both count as declining.
        /// </summary>
        private bool _send;

        private IContainer components;
        private Button buttonDoNotSend;
        private Label labelApology;
        private Button buttonSend;
        private LinkLabel linkLabelShowReport;
        private Label labelCrashInfo;
        private PictureBox pictureBoxError;
        private Label labelHeaderBackground;
        private CheckBox checkBoxIncludeProject;
        private TextBox textBoxExplanation;
        private Label labelAutomaticCreation;
        private Label labelProgramUpdates;
        private Label labelConfidential;
        private AlsavexGroupBox groupBoxUpdates;
        private AlsavexGroupBox groupBoxErrorReport;
        private Label labelHotline;
        private Label labelLeaveEmail;
        private TextBox textBoxEmail;
        private Button buttonSaveProject;
        private AlsavexGroupBox groupBoxSaveProject;
        private Label labelSaveProject;
        private Panel panelContent;
        private LinkLabel linkLabelPrivacyPolicy;
        #endregion


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FormError"/> class.
        /// </summary>
        /// <param name="exceptionReport">The exception report.</param>
        /// <param name="mainPresenter">The main presenter.</param>
        public FormError(string exceptionReport, IMainPresenter mainPresenter)
        {
            // Must run first because every later line in the constructor uses controls created
            // here.
            InitializeComponent();
            Text = ProgramManagement.AppInfo.ProgrammNameVersionRelease;
            // Replaces the designer's English texts; the explanation text set here is the
            // watermark the Enter/Leave handlers and UserEnteredData compare against, so all of
            // them must use the same resource.
            SetCaptions();
            GuiConfig.Instance.ConfigureControls(this);
            panelContent.BackColor = ProgramManagement.Gui.Colors.BackGround;
            _exceptionReport = exceptionReport;
            // The save option appears only when a presenter is available to do the save.
            groupBoxSaveProject.Visible = mainPresenter != null;
            // Overrides the ShowIcon = false set in InitializeComponent.
            ShowIcon = true;
            // Initial focus is on the declining button, so a key press straight after the dialog
            // opens does not send the report.
            ActiveControl = buttonDoNotSend;
            _mainPresenter = mainPresenter;
        }
        #endregion

        #region Methods
        /// <summary> 
        /// Set all captions
        /// </summary>
        private void SetCaptions()
        {
            buttonSaveProject.Text = Resources.RS_SpeichernUnter;
            buttonDoNotSend.Text = Resources.RS_NichtBerichten;
            buttonSend.Text = Resources.RS_FehlerberichtSenden;
            checkBoxIncludeProject.Text = Resources.RS_AktuellesProjektInFehlerberichtEinschließen;
            groupBoxErrorReport.Text = Resources.RS_Fehlerbericht;
            groupBoxUpdates.Text = Resources.RS_Updates;
            labelAutomaticCreation.Text = Resources.RS_FehlerberichtInfoAutomatischeErstellung;
            labelProgramUpdates.Text = Resources.RS_FehlerberichtInfoUeberProgrammUpdates;
            labelConfidential.Text = Resources.RS_FehlerberichtVertraulicheBehandlungDerDaten;
            labelHotline.Text = Resources.RS_FehlerberichtInfoAnDieHotlineWenden;
            labelLeaveEmail.Text = Resources.RS_FehlerberichtInfoEmailHinterlassen;
            labelSaveProject.Text = Resources.RS_FehlerberichtInfoProjektSpeichern;
            labelApology.Text = Resources.RS_Entschuldigung + APOLOGY_SUFFIX;
            labelCrashInfo.Text = Resources.RS_FehlerberichtInfoAbsturz;
            linkLabelShowReport.Text = Resources.RS_FehlerberichtWelcheDatenSindEnthalten;
            textBoxExplanation.Text = Resources.RS_WieFehlerKam;
            textBoxEmail.Text = EMAIL_WATERMARK_TEXT;
            groupBoxSaveProject.Text = Resources.RS_ProjektSpeichern;
            linkLabelPrivacyPolicy.Text = Resources.RS_Datenschutzerklaerung;
        }

        /// <summary>
        /// Creates and arranges the controls of the form
        /// </summary>
        private void InitializeComponent()
        {
            buttonDoNotSend = new Button();
            labelApology = new Label();
            buttonSend = new Button();
            linkLabelShowReport = new LinkLabel();
            labelCrashInfo = new Label();
            labelHeaderBackground = new Label();
            checkBoxIncludeProject = new CheckBox();
            textBoxExplanation = new TextBox();
            labelAutomaticCreation = new Label();
            labelProgramUpdates = new Label();
            labelConfidential = new Label();
            groupBoxUpdates = new AlsavexGroupBox();
            labelHotline = new Label();
            groupBoxErrorReport = new AlsavexGroupBox();
            labelLeaveEmail = new Label();
            textBoxEmail = new TextBox();
            pictureBoxError = new PictureBox();
            buttonSaveProject = new Button();
            groupBoxSaveProject = new AlsavexGroupBox();
            labelSaveProject = new Label();
            panelContent = new Panel();
            linkLabelPrivacyPolicy = new LinkLabel();
            groupBoxUpdates.SuspendLayout();
            groupBoxErrorReport.SuspendLayout();
            ((ISupportInitialize)pictureBoxError).BeginInit();
            groupBoxSaveProject.SuspendLayout();
            panelContent.SuspendLayout();
            SuspendLayout();
            // 
            // buttonDoNotSend
            // 
            buttonDoNotSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonDoNotSend.ImeMode = ImeMode.NoControl;
            buttonDoNotSend.Location = new Point(382, 641);
            buttonDoNotSend.Name = "buttonDoNotSend";
            buttonDoNotSend.Size = new Size(130, 23);
            buttonDoNotSend.TabIndex = 7;
            buttonDoNotSend.Text = "Do not send";
            buttonDoNotSend.UseVisualStyleBackColor = true;
            buttonDoNotSend.Click += ButtonDoNotSend_Click;
            // 
            // labelApology
            // 
            labelApology.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelApology.BackColor = Color.White;
            labelApology.Font = new Font(Font.FontFamily, 9f, FontStyle.Bold);
            labelApology.ImageAlign = ContentAlignment.MiddleRight;
            labelApology.ImeMode = ImeMode.NoControl;
            labelApology.Location = new Point(23, 9);
            labelApology.Name = "labelApology";
            labelApology.Size = new Size(437, 38);
            labelApology.TabIndex = 3;
            labelApology.Text = "We are sorry";
            labelApology.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonSend
            // 
            buttonSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonSend.ImeMode = ImeMode.NoControl;
            buttonSend.Location = new Point(198, 641);
            buttonSend.Name = "buttonSend";
            buttonSend.Size = new Size(178, 23);
            buttonSend.TabIndex = 6;
            buttonSend.Text = "Send error report";
            buttonSend.UseVisualStyleBackColor = true;
            buttonSend.Click += ButtonSend_Click;
            // 
            // linkLabelShowReport
            // 
            linkLabelShowReport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            linkLabelShowReport.AutoSize = true;
            linkLabelShowReport.ImeMode = ImeMode.NoControl;
            linkLabelShowReport.Location = new Point(23, 66);
            linkLabelShowReport.Name = "linkLabelShowReport";
            linkLabelShowReport.Size = new Size(262, 13);
            linkLabelShowReport.TabIndex = 2;
            linkLabelShowReport.TabStop = true;
            linkLabelShowReport.Text = "Which data does the report contain?";
            linkLabelShowReport.LinkClicked += LinkLabelShowReport_LinkClicked;
            // 
            // labelCrashInfo
            // 
            labelCrashInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelCrashInfo.ImeMode = ImeMode.NoControl;
            labelCrashInfo.Location = new Point(26, 23);
            labelCrashInfo.Name = "labelCrashInfo";
            labelCrashInfo.Size = new Size(481, 19);
            labelCrashInfo.TabIndex = 1;
            labelCrashInfo.Text = "The program has encountered an error.";
            // 
            // labelHeaderBackground
            // 
            labelHeaderBackground.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelHeaderBackground.BackColor = Color.White;
            labelHeaderBackground.BorderStyle = BorderStyle.FixedSingle;
            labelHeaderBackground.ImeMode = ImeMode.NoControl;
            labelHeaderBackground.Location = new Point(-3, -1);
            labelHeaderBackground.Name = "labelHeaderBackground";
            labelHeaderBackground.Size = new Size(535, 63);
            labelHeaderBackground.TabIndex = 13;
            // 
            // checkBoxIncludeProject
            // 
            checkBoxIncludeProject.AutoSize = true;
            checkBoxIncludeProject.Checked = true;
            checkBoxIncludeProject.CheckState = CheckState.Checked;
            checkBoxIncludeProject.ImeMode = ImeMode.NoControl;
            checkBoxIncludeProject.Location = new Point(26, 228);
            checkBoxIncludeProject.Name = "checkBoxIncludeProject";
            checkBoxIncludeProject.Size = new Size(245, 17);
            checkBoxIncludeProject.TabIndex = 4;
            checkBoxIncludeProject.Text = "Include current project in error report";
            checkBoxIncludeProject.UseVisualStyleBackColor = true;
            // 
            // textBoxExplanation
            // 
            textBoxExplanation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxExplanation.ForeColor = SystemColors.ControlDarkDark;
            textBoxExplanation.Location = new Point(23, 92);
            textBoxExplanation.Multiline = true;
            textBoxExplanation.Name = "textBoxExplanation";
            textBoxExplanation.Size = new Size(444, 57);
            textBoxExplanation.TabIndex = 3;
            textBoxExplanation.Text = "How did the error occur?";
            textBoxExplanation.Enter += TextBoxExplanation_Enter;
            textBoxExplanation.Leave += TextBoxExplanation_Leave;
            // 
            // labelAutomaticCreation
            // 
            labelAutomaticCreation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelAutomaticCreation.ImeMode = ImeMode.NoControl;
            labelAutomaticCreation.Location = new Point(23, 24);
            labelAutomaticCreation.Name = "labelAutomaticCreation";
            labelAutomaticCreation.Size = new Size(444, 36);
            labelAutomaticCreation.TabIndex = 1;
            labelAutomaticCreation.Text = "An error report has been created automatically.";
            // 
            // labelProgramUpdates
            // 
            labelProgramUpdates.ImeMode = ImeMode.NoControl;
            labelProgramUpdates.Location = new Point(3, 16);
            labelProgramUpdates.Margin = new Padding(3);
            labelProgramUpdates.Name = "labelProgramUpdates";
            labelProgramUpdates.Padding = new Padding(20, 7, 20, 7);
            labelProgramUpdates.Size = new Size(484, 53);
            labelProgramUpdates.TabIndex = 1;
            labelProgramUpdates.Text = "Program updates";
            // 
            // labelConfidential
            // 
            labelConfidential.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelConfidential.ImeMode = ImeMode.NoControl;
            labelConfidential.Location = new Point(23, 254);
            labelConfidential.Name = "labelConfidential";
            labelConfidential.Size = new Size(459, 21);
            labelConfidential.TabIndex = 1;
            labelConfidential.Text = "Your data will be treated confidentially.";
            // 
            // groupBoxUpdates
            // 
            groupBoxUpdates.Controls.Add(labelHotline);
            groupBoxUpdates.Controls.Add(labelProgramUpdates);
            groupBoxUpdates.Location = new Point(26, 435);
            groupBoxUpdates.Name = "groupBoxUpdates";
            groupBoxUpdates.Size = new Size(490, 111);
            groupBoxUpdates.TabIndex = 14;
            groupBoxUpdates.TabStop = false;
            groupBoxUpdates.Text = "Updates";
            // 
            // labelHotline
            // 
            labelHotline.ImeMode = ImeMode.NoControl;
            labelHotline.Location = new Point(3, 64);
            labelHotline.Margin = new Padding(3);
            labelHotline.Name = "labelHotline";
            labelHotline.Padding = new Padding(20, 7, 20, 7);
            labelHotline.Size = new Size(484, 41);
            labelHotline.TabIndex = 1;
            labelHotline.Text = "Please contact the hotline.";
            // 
            // groupBoxErrorReport
            // 
            groupBoxErrorReport.Controls.Add(linkLabelPrivacyPolicy);
            groupBoxErrorReport.Controls.Add(labelLeaveEmail);
            groupBoxErrorReport.Controls.Add(labelConfidential);
            groupBoxErrorReport.Controls.Add(textBoxEmail);
            groupBoxErrorReport.Controls.Add(labelAutomaticCreation);
            groupBoxErrorReport.Controls.Add(linkLabelShowReport);
            groupBoxErrorReport.Controls.Add(checkBoxIncludeProject);
            groupBoxErrorReport.Controls.Add(textBoxExplanation);
            groupBoxErrorReport.Location = new Point(26, 114);
            groupBoxErrorReport.Name = "groupBoxErrorReport";
            groupBoxErrorReport.Padding = new Padding(20, 7, 20, 7);
            groupBoxErrorReport.Size = new Size(490, 315);
            groupBoxErrorReport.TabIndex = 15;
            groupBoxErrorReport.TabStop = false;
            groupBoxErrorReport.Text = "Error report";
            // 
            // labelLeaveEmail
            // 
            labelLeaveEmail.Location = new Point(23, 164);
            labelLeaveEmail.Name = "labelLeaveEmail";
            labelLeaveEmail.Size = new Size(444, 32);
            labelLeaveEmail.TabIndex = 6;
            labelLeaveEmail.Text = "Leave your e-mail address for questions.";
            // 
            // textBoxEmail
            // 
            textBoxEmail.ForeColor = SystemColors.ControlDarkDark;
            textBoxEmail.Location = new Point(26, 199);
            textBoxEmail.Name = "textBoxEmail";
            textBoxEmail.Size = new Size(245, 20);
            textBoxEmail.TabIndex = 5;
            textBoxEmail.Text = EMAIL_WATERMARK_TEXT;
            textBoxEmail.Enter += TextBoxEmail_Enter;
            textBoxEmail.Leave += TextBoxEmail_Leave;
            // 
            // pictureBoxError
            // 
            pictureBoxError.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBoxError.BackColor = Color.White;
            pictureBoxError.ErrorImage = null;
            pictureBoxError.Image = Images.error_32x32;
            pictureBoxError.ImeMode = ImeMode.NoControl;
            pictureBoxError.Location = new Point(481, 9);
            pictureBoxError.Name = "pictureBoxError";
            pictureBoxError.Size = new Size(37, 38);
            pictureBoxError.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxError.TabIndex = 11;
            pictureBoxError.TabStop = false;
            // 
            // buttonSaveProject
            // 
            buttonSaveProject.Location = new Point(358, 19);
            buttonSaveProject.Name = "buttonSaveProject";
            buttonSaveProject.Size = new Size(124, 23);
            buttonSaveProject.TabIndex = 16;
            buttonSaveProject.Text = "Save as";
            buttonSaveProject.UseVisualStyleBackColor = true;
            buttonSaveProject.Click += ButtonSaveProject_Click;
            // 
            // groupBoxSaveProject
            // 
            groupBoxSaveProject.Controls.Add(labelSaveProject);
            groupBoxSaveProject.Controls.Add(buttonSaveProject);
            groupBoxSaveProject.Location = new Point(26, 55);
            groupBoxSaveProject.Name = "groupBoxSaveProject";
            groupBoxSaveProject.Size = new Size(488, 53);
            groupBoxSaveProject.TabIndex = 17;
            groupBoxSaveProject.TabStop = false;
            groupBoxSaveProject.Text = "Save project";
            // 
            // labelSaveProject
            // 
            labelSaveProject.AutoSize = true;
            labelSaveProject.Location = new Point(23, 24);
            labelSaveProject.Name = "labelSaveProject";
            labelSaveProject.Size = new Size(291, 13);
            labelSaveProject.TabIndex = 17;
            labelSaveProject.Text = "Save your current project now.";
            // 
            // panelContent
            // 
            panelContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelContent.Controls.Add(labelCrashInfo);
            panelContent.Controls.Add(groupBoxUpdates);
            panelContent.Controls.Add(groupBoxErrorReport);
            panelContent.Controls.Add(groupBoxSaveProject);
            panelContent.Location = new Point(-3, 65);
            panelContent.Name = "panelContent";
            panelContent.Size = new Size(535, 568);
            panelContent.TabIndex = 18;
            // 
            // linkLabelPrivacyPolicy
            // 
            linkLabelPrivacyPolicy.AutoSize = true;
            linkLabelPrivacyPolicy.Location = new Point(26, 279);
            linkLabelPrivacyPolicy.Name = "linkLabelPrivacyPolicy";
            linkLabelPrivacyPolicy.Size = new Size(82, 13);
            linkLabelPrivacyPolicy.TabIndex = 7;
            linkLabelPrivacyPolicy.TabStop = true;
            linkLabelPrivacyPolicy.Text = "Privacy policy";
            linkLabelPrivacyPolicy.LinkClicked += LinkLabelPrivacyPolicy_LinkClicked;
            // 
            // FormError
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(530, 677);
            Controls.Add(panelContent);
            Controls.Add(buttonSend);
            Controls.Add(labelApology);
            Controls.Add(buttonDoNotSend);
            Controls.Add(pictureBoxError);
            Controls.Add(labelHeaderBackground);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormError";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Error";
            TopMost = true;
            groupBoxUpdates.ResumeLayout(false);
            groupBoxErrorReport.ResumeLayout(false);
            groupBoxErrorReport.PerformLayout();
            ((ISupportInitialize)pictureBoxError).EndInit();
            groupBoxSaveProject.ResumeLayout(false);
            groupBoxSaveProject.PerformLayout();
            panelContent.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion


        #region Properties

        /// <summary>
        /// User chose to send the error report
        /// </summary>
        public bool Send
        {
            get { return _send; }
            // Only ButtonSend_Click sets this.
            private set { _send = value; }
        }


        /// <summary>
        /// Returns the additional data entered by the user
        /// </summary>
        public UserData UserEnteredData
        {
            get
            {
                // Builds a new object from the current control state on each read; a box still
                // showing its watermark yields null, so an untouched form gives ExtraText null,
                // UserMailAdress null and IncludeProject true, because the checkbox starts
                // checked.
                return new UserData
                {
                    ExtraText = textBoxExplanation.Text != Resources.RS_WieFehlerKam ? textBoxExplanation.Text : null,
                    UserMailAdress = textBoxEmail.Text != EMAIL_WATERMARK_TEXT ? textBoxEmail.Text : null,
                    IncludeProject = checkBoxIncludeProject.Checked,
                };
            }
        }
        #endregion

        #region Event handler
      

        /// <summary>
        /// Clicked on "Close" button and close form
        /// </summary>
        private void ButtonDoNotSend_Click(object c, EventArgs e)
        {
            // Closes with Send still false.
            Close();
        }


        /// <summary>
        /// Clicked "Send" button and close form
        /// </summary>
        private void ButtonSend_Click(object c, EventArgs e)
        {
            // Set before closing so the flag is already true when the caller reads it after the
            // form has closed.
            Send = true;
            Close();
        }


        /// <summary>
        /// Clicked on the link to display the error report
        /// </summary>
        private void LinkLabelShowReport_LinkClicked(object c, LinkLabelLinkClickedEventArgs e)
        {
            // The second dialog shows the stored report, and its title is this form's title
            // (program name and version from the constructor) plus an error caption; it is
            // disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            FormErrorMessage formErrorMessage = new FormErrorMessage(_exceptionReport, Text + ": " + Resources.RS_Fehler);
            formErrorMessage.ShowDialog();
            formErrorMessage.Dispose();
        }


        /// <summary>
        /// Focus is in explanation textbox, remove watermark text
        /// </summary>
        private void TextBoxExplanation_Enter(object c, EventArgs e)
        {
            // Only the exact watermark is cleared, so text the user typed is kept when the box is
            // entered again.
            if (textBoxExplanation.Text.Equals(Resources.RS_WieFehlerKam))
            {
                textBoxExplanation.Text = string.Empty;
            }
        }


        /// <summary>
        /// Focus is not in explanation textbox, add watermark text
        /// </summary>
        private void TextBoxExplanation_Leave(object c, EventArgs e)
        {
            // Only a completely empty box gets the watermark back; whitespace is kept and later
            // reported as the user's own text.
            if (textBoxExplanation.Text.Equals(string.Empty))
            {
                textBoxExplanation.Text = Resources.RS_WieFehlerKam;
            }
        }


        /// <summary>
        /// Focus is in mail adress textbox, remove watermark text
        /// </summary>
        private void TextBoxEmail_Enter(object c, EventArgs e)
        {
            // Same watermark rule as the explanation box, using the e-mail constant.
            if (textBoxEmail.Text.Equals(EMAIL_WATERMARK_TEXT))
            {
                textBoxEmail.Text = string.Empty;
            }
        }


        /// <summary>
        /// Focus is not in mail adress textbox, add watermark text
        /// </summary>
        private void TextBoxEmail_Leave(object c, EventArgs e)
        {
            // An empty address box shows the watermark again, which UserEnteredData reports as
            // null.
            if (textBoxEmail.Text.Equals(string.Empty))
            {
                textBoxEmail.Text = EMAIL_WATERMARK_TEXT;
            }
        }


        /// <summary>
        /// Click on the "Save Project" button
        /// </summary>
        private void ButtonSaveProject_Click(object c, EventArgs e)
        {
            // Passes null sender and event arguments; with no presenter the click has no effect,
            // and the button's group is hidden in that case anyway.
            _mainPresenter?.ProjectSaveAs(null, null);
        }


        /// <summary>
        /// Clicked on the private data link to open the privacy policy webpage.
        /// </summary>
        private void LinkLabelPrivacyPolicy_LinkClicked(object c, LinkLabelLinkClickedEventArgs e)
        {
            // The privacy policy address comes from the resources.
            WebFunctions.OpenUrl(Resources.RS_DatenschutzerklaerungLink);
        }
        #endregion

        #region IDisposable Support

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container only for explicit disposal; base.Dispose then
            // releases the form and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Nested type: UserData

        /// <summary>
        /// Class to get the user data
        /// </summary>
        public class UserData
        {
            /// <summary>
            /// The extra text
            /// </summary>
            public string ExtraText;
            /// <summary>
            /// The user mail adress
            /// </summary>
            public string UserMailAdress;
            /// <summary>
            /// The include project
            /// </summary>
            public bool IncludeProject;
        }
        #endregion

    }
}
