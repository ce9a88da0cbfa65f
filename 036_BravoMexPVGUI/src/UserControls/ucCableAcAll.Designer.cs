using System.ComponentModel;
using System.Windows.Forms;

using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Presenters;
using QuareTix.PV.Main.Cable;
using BravoMex.PV.GUI.Util;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.GUI.Compositors.Plans;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.UserControls
{
    partial class ucCableAcAll
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucCableAcAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucCableAcAll";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
