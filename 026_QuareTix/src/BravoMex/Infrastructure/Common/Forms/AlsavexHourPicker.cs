/*
 * Date-time picker that keeps its time on the hour by turning any change of minutes or seconds
 * into a one-hour step from the previous value. OnValueChanged compares each new value with
 * _lastValue, the value after the previous change, and writes the corrected value back, guarded by
 * _internalChange against re-entry. The key and mouse handlers wrap a value at or past MaxDate
 * back to MinDate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BravoMex.Infrastructure.Common.Forms
{
    /// <summary>
    /// DateTimePicker with Year, month, day and increment/decrement of hour
    /// </summary>
    public class AlsavexHourPicker : DateTimePicker
    {
        DateTime _lastValue;
        bool _internalChange;
        private IContainer components;

        public AlsavexHourPicker()
        {
            InitializeComponent();
            _lastValue = this.Value;

            this.KeyDown += AlsavexHourPicker_KeyDown;
            this.KeyUp += AlsavexHourPicker_KeyUp;
            this.MouseClick += AlsavexHourPicker_MouseClick;
        }

        private void AlsavexHourPicker_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Value >= this.MaxDate)
                this.Value = this.MinDate;
        }

        private void AlsavexHourPicker_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.Value >= this.MaxDate)
                this.Value = this.MinDate;
        }

        private void AlsavexHourPicker_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.Value >= this.MaxDate)
                this.Value = this.MinDate;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);

            if (!_internalChange)
            {
                _internalChange = true;

                var nv = this.Value;
                // This is seconds since midnight; a nonzero remainder by 3600 means minutes or
                // seconds are off the hour.
                var t = nv.Hour * 3600 + nv.Minute * 60 + nv.Second;
                if (t % 3600 != 0)
                {
                    var span = nv - _lastValue;
                    // Forward moves of at most 30 minutes or of an hour or more step forward, and
                    // everything else steps backward. From 10:00, a minute change to 10:01 (span
                    // 60 s) gives 11:00, a minute wrap to 10:59 (span 3540 s) gives 09:00, and any
                    // earlier time gives 09:00.
                    var add = span.Ticks >= 0
                        && !(span.TotalSeconds < 3600 && span.TotalSeconds > 1800)
                            ? _lastValue.AddSeconds(3600)
                            : _lastValue.AddSeconds(-3600);

                    // A step outside MinDate..MaxDate restores the previous value instead. Setting
                    // Value re-enters this method, and _internalChange makes that inner call skip
                    // the correction and only record _lastValue.
                    this.Value = (add >= this.MinDate && add <= this.MaxDate) ? add : _lastValue;
                }
                _internalChange = false;
            }

            _lastValue = this.Value;
        }

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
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
            this.components = new Container();
        }

        #endregion
    }
}
